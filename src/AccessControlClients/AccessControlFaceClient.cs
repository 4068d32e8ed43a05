/*
 * Face client: a client in an area with a device number.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlClients;

public class AccessControlFaceClient : Entity<Guid>
{
    public string Name { get; set; }
    public Guid AreaId { get; set; }
    public string DeviceNo { get; set; }
}
