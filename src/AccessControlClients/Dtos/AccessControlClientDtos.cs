/*
 * Client and face-client transfer objects; the face variants extend the plain ones with DeviceNo,
 * and the request adds an optional area filter.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;

public class AccessControlClientDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public Guid AreaId { get; set; }
}

public class CreateUpdateAccessControlClientDto
{
    public string Name { get; set; }
    public Guid AreaId { get; set; }
}

/// <summary>
/// Inherits Name and AreaId, so Mapster fills all three fields from a face client.
/// </summary>
public class AccessControlFaceClientDto : AccessControlClientDto
{
    public string DeviceNo { get; set; }
}

public class CreateUpdateAccessControlFaceClientDto : CreateUpdateAccessControlClientDto
{
    public string DeviceNo { get; set; }
}

public class AccessControlClientPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? AreaId { get; set; }
}
