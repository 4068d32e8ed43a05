/*
 * Integration tests that drive the HTTP API through WebApplicationFactory against a fresh SQLite
 * file. They cover area and client CRUD and filters, employee links, home counts and lists, and
 * the Excel export of person records. SendAsync fails on any non-success status and parses the
 * JSON reply, and Insert writes rows straight to the context for the record types the tests never
 * post.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using NPOI.XSSF.UserModel;
using Xunit;
using Zalvotia.Ics.AccessControl.Enum;
using Zalvotia.Ics.AccessControl.EntityFrameworkCore;
using Zalvotia.Ics.AccessControl.Records;

namespace Zalvotia.Ics.AccessControl.Tests;

public class AccessControlTests
{
    private const string Api = "/api/ics/access-control/";

    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own factory and
    /// temporary database file.
    /// </summary>
    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));

    private async Task<JsonElement> SendAsync(HttpMethod method, string url, object body = null)
    {
        // Uses a new client per call; with no body, the request has no content.
        var response = await _factory.CreateClient().SendAsync(new(method, Api + url) { Content = body == null ? null : JsonContent.Create(body) });
        response.EnsureSuccessStatusCode();
        var text = await response.Content.ReadAsStringAsync();
        // Empty responses, such as the one from a delete, yield a default JsonElement instead of a
        // parse error.
        return text == "" ? default : JsonDocument.Parse(text).RootElement;
    }

    /// <summary>
    /// Adds entities through a scoped context, skipping the API, and saves them in one call.
    /// </summary>
    private void Insert(params object[] rows)
    {
        using var scope = _factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<AccessControlDbContext>();
        db.AddRange(rows);
        db.SaveChanges();
    }

    [Fact]
    public async Task Areas()
    {
        var id = (await SendAsync(HttpMethod.Post, "areas/area", new { name = "Gate A" })).GetProperty("id");
        await SendAsync(HttpMethod.Post, "areas/area", new { name = "Gate B" });
        Assert.Equal(2, (await SendAsync(HttpMethod.Get, "areas/area/list")).GetArrayLength());
        // Sorted by name descending with one item per page, Gate B comes first, while totalCount
        // still counts both areas.
        var page = await SendAsync(HttpMethod.Get, "areas/area?Sorting=name desc&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal("Gate B", page.GetProperty("items")[0].GetProperty("name").GetString());

        await SendAsync(HttpMethod.Put, $"areas/area/{id}", new { name = "Gate C" });
        Assert.Equal("Gate C", (await SendAsync(HttpMethod.Get, $"areas/area/{id}")).GetProperty("name").GetString());
        await SendAsync(HttpMethod.Delete, $"areas/area/{id}");
        // Gate C, the renamed first area, was deleted, so only Gate B remains.
        Assert.Equal("Gate B", (await SendAsync(HttpMethod.Get, "areas/area/list"))[0].GetProperty("name").GetString());
    }

    [Fact]
    public async Task AreaEmployees()
    {
        Guid area = Guid.NewGuid(), other = Guid.NewGuid(), employee = Guid.NewGuid();
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = area, employeeId = employee });
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = other, employeeId = employee });
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = area, employeeId = Guid.NewGuid() });

        // Deletes by the area and employee pair passed in the query string.
        await SendAsync(HttpMethod.Delete, $"areas/employee?AreaId={area}&EmployeeId={employee}");
        // One of the area's two links was removed, leaving 1, and the employee's link to the other
        // area survives.
        Assert.Equal(1, (await SendAsync(HttpMethod.Get, $"areas/employee?AreaId={area}")).GetProperty("totalCount").GetInt32());
        Assert.Equal(employee, (await SendAsync(HttpMethod.Get, $"areas/employee?AreaId={other}")).GetProperty("items")[0].GetProperty("employeeId").GetGuid());
    }

    /// <summary>
    /// Runs once per route with the same body, checking the AreaId filter on plain and face
    /// clients.
    /// </summary>
    [Theory]
    [InlineData("clients/client")]
    [InlineData("clients/face-client")]
    public async Task ClientsByArea(string route)
    {
        var area = Guid.NewGuid();
        await SendAsync(HttpMethod.Post, route, new { name = "Gate 1", areaId = area, deviceNo = "D1" });
        await SendAsync(HttpMethod.Post, route, new { name = "Gate 2", areaId = Guid.NewGuid(), deviceNo = "D2" });
        var page = await SendAsync(HttpMethod.Get, $"{route}?AreaId={area}");
        Assert.Equal(1, page.GetProperty("totalCount").GetInt32());
        Assert.Equal("Gate 1", page.GetProperty("items")[0].GetProperty("name").GetString());
    }

    [Fact]
    public async Task CurrentRecordsAndHomeCounts()
    {
        Guid area = Guid.NewGuid(), other = Guid.NewGuid();
        // The area gets two people and one vehicle, and another area gets one person, so the
        // counts below are 2 and 1.
        foreach (var (areaId, isVehicle) in new[] { (area, false), (area, false), (area, true), (other, false) })
            await SendAsync(HttpMethod.Post, "records/current-record", new { areaId, name = "Li", isVehicle });
        Assert.Equal(4, (await SendAsync(HttpMethod.Get, "records/current-record/list")).GetArrayLength());
        Assert.Equal(2, (await SendAsync(HttpMethod.Get, $"records/home/count?areaId={area}")).GetProperty("number").GetInt32());
        Assert.Equal(1, (await SendAsync(HttpMethod.Get, $"records/home/vehicel-count?areaId={area}")).GetProperty("number").GetInt32());
    }

    [Fact]
    public async Task VehicleRecords()
    {
        Guid area = Guid.NewGuid();
        // Rows are inserted out of time order so that the newest-first sorting is actually tested.
        Insert(new AccessRecord { AreaId = area, PlateNo = "A1", RecordTime = new(2026, 1, 1) },
            new AccessRecord { AreaId = area, PlateNo = "A3", RecordTime = new(2026, 1, 3) },
            new AccessRecord { AreaId = area, PlateNo = "A2", RecordTime = new(2026, 1, 2) },
            new AccessRecord { AreaId = Guid.NewGuid(), PlateNo = "B1", RecordTime = new(2026, 1, 4) });
        // The paged list counts the area's three rows, not the B1 row of another area.
        Assert.Equal(3, (await SendAsync(HttpMethod.Get, $"records/record?AreaId={area}")).GetProperty("totalCount").GetInt32());
        var items = (await SendAsync(HttpMethod.Get, $"records/home/vehicle-record?AreaId={area}&MaxResultCount=2")).GetProperty("items");
        // MaxResultCount=2 keeps the two newest, A3 then A2.
        Assert.Equal(["A3", "A2"], items.EnumerateArray().Select(x => x.GetProperty("plateNo").GetString()));
    }

    [Fact]
    public async Task PersonRecordsAndExport()
    {
        Guid area = Guid.NewGuid();
        Insert(new AccessPersonRecord { AreaId = area, EmployeeName = "Li", RecordTime = new(2026, 1, 1, 8, 0, 0), Direction = AccessControlDirectionEnum.Out },
            new AccessPersonRecord { AreaId = area, EmployeeName = "Wang", RecordTime = new(2026, 1, 2, 8, 0, 0), Direction = AccessControlDirectionEnum.In },
            new AccessPersonRecord { AreaId = Guid.NewGuid(), EmployeeName = "Zhao", RecordTime = new(2026, 1, 3, 8, 0, 0) });
        var items = (await SendAsync(HttpMethod.Get, $"records/home/record?AreaId={area}")).GetProperty("items");
        // Newest first: Wang's record is a day after Li's, and Zhao belongs to another area.
        Assert.Equal(["Wang", "Li"], items.EnumerateArray().Select(x => x.GetProperty("employeeName").GetString()));

        // The export uses its own path; the range covers only the first day up to 23:00, so only
        // Li's 08:00 record falls inside.
        var file = await _factory.CreateClient().GetStreamAsync("/access-control/records/access-person-record/export-excel?StartTime=2026-01-01&EndTime=2026-01-01T23:00");
        var sheet = new XSSFWorkbook(file).GetSheetAt(0);
        // The test expects the data to start at row index 2, with the time written as text.
        Assert.Equal("2026-01-01 08:00:00", sheet.GetRow(2).GetCell(0).StringCellValue);
        // Index 6 holds the direction text, here for Out.
        Assert.Equal("出", sheet.GetRow(2).GetCell(6).StringCellValue);
        // An empty row 3 shows that only one record was exported.
        Assert.Null(sheet.GetRow(3));
    }
}
