/*
 * EF Core context with one set per entity; these sets define the tables that EnsureCreated builds
 * at startup, and the generic repository reaches them through Set of the entity type.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.AccessControl.AccessControlAreas;
using Zalvotia.Ics.AccessControl.AccessControlClients;
using Zalvotia.Ics.AccessControl.Records;

namespace Zalvotia.Ics.AccessControl.EntityFrameworkCore;

public class AccessControlDbContext(DbContextOptions<AccessControlDbContext> options) : DbContext(options)
{
    public DbSet<AccessControlArea> AccessControlAreas { get; set; }
    public DbSet<AccessControlAreaEmployee> AccessControlAreaEmployees { get; set; }
    public DbSet<AccessControlClient> AccessControlClients { get; set; }
    public DbSet<AccessControlFaceClient> AccessControlFaceClients { get; set; }
    public DbSet<AccessCurrentRecord> AccessCurrentRecords { get; set; }
    public DbSet<AccessRecord> AccessRecords { get; set; }
    public DbSet<AccessPersonRecord> AccessPersonRecords { get; set; }
}
