using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.AccessControl.EntityFrameworkCore;

namespace Zalvotia.Ics.AccessControl.Tests;

public class AccessControlTests
{
    private const string Api = "/api/ics/access-control/";

    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));

    private async Task<JsonElement> SendAsync(HttpMethod method, string url, object body = null)
    {
        var response = await _factory.CreateClient().SendAsync(new(method, Api + url) { Content = body == null ? null : JsonContent.Create(body) });
        response.EnsureSuccessStatusCode();
        var text = await response.Content.ReadAsStringAsync();
        return text == "" ? default : JsonDocument.Parse(text).RootElement;
    }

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
        var page = await SendAsync(HttpMethod.Get, "areas/area?Sorting=name desc&MaxResultCount=1");
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal("Gate B", page.GetProperty("items")[0].GetProperty("name").GetString());

        await SendAsync(HttpMethod.Put, $"areas/area/{id}", new { name = "Gate C" });
        Assert.Equal("Gate C", (await SendAsync(HttpMethod.Get, $"areas/area/{id}")).GetProperty("name").GetString());
        await SendAsync(HttpMethod.Delete, $"areas/area/{id}");
        Assert.Equal("Gate B", (await SendAsync(HttpMethod.Get, "areas/area/list"))[0].GetProperty("name").GetString());
    }

    [Fact]
    public async Task AreaEmployees()
    {
        Guid area = Guid.NewGuid(), other = Guid.NewGuid(), employee = Guid.NewGuid();
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = area, employeeId = employee });
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = other, employeeId = employee });
        await SendAsync(HttpMethod.Post, "areas/employee", new { areaId = area, employeeId = Guid.NewGuid() });

        await SendAsync(HttpMethod.Delete, $"areas/employee?AreaId={area}&EmployeeId={employee}");
        Assert.Equal(1, (await SendAsync(HttpMethod.Get, $"areas/employee?AreaId={area}")).GetProperty("totalCount").GetInt32());
        Assert.Equal(employee, (await SendAsync(HttpMethod.Get, $"areas/employee?AreaId={other}")).GetProperty("items")[0].GetProperty("employeeId").GetGuid());
    }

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
}
