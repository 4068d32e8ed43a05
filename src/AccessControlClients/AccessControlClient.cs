/*
 * Client entity, named and placed in one area by AreaId.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlClients;

public class AccessControlClient : Entity<Guid>
{
    public string Name { get; set; }
    public Guid AreaId { get; set; }
}
