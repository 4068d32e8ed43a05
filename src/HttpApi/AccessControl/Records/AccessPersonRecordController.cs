/*
 * Serves a GET endpoint that exports person access records as an Excel download. The app service
 * returns the records filtered by the input DTO. A template workbook is then loaded from the
 * application's base directory, and one row per record is written into its first sheet. The
 * workbook is written to a byte array and returned as a file, so the template on disk is only
 * read, never modified.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Zalvotia.Ics.AccessControl.Enum;
using Zalvotia.Ics.AccessControl.Records;
using Zalvotia.Ics.AccessControl.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Volo.Abp;

namespace Zalvotia.Ics.AccessControl.HttpApi.AccessControl.Records;

[RemoteService(IsEnabled = true)]
[Route("access-control/records/access-person-record")]
public class AccessPersonRecordController : AccessControlController
{
    private readonly IAccessPersonRecordAppService _accessPersonRecordAppService;

    public AccessPersonRecordController(IAccessPersonRecordAppService accessPersonRecordAppService)
    {
        _accessPersonRecordAppService = accessPersonRecordAppService;
    }

    /// <summary>
    /// 导出excel
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("export-excel")]
    public async Task<IActionResult> ExportExcelAsync(AccessPersonRecordExportExcelDto input)
    {
        var list = await _accessPersonRecordAppService.GetReportListAsync(input);

        var filePath = "/AccessControl/AccessPersonRecord.xlsx";

        // The template must exist at this path, or FileStream throws before any workbook is built.
        using (FileStream fs = new(AppDomain.CurrentDomain.BaseDirectory + filePath, FileMode.Open,
                   FileAccess.Read))
        {
            XSSFWorkbook workbook = new(fs);

            //读取工作簿第一个表单
            ISheet sheet = workbook.GetSheetAt(0);
            // Writing starts at row index 2, leaving rows 0 and 1 to the template, which
            // presumably hold the headers; each record advances one row.
            var i = 2;
            byte[] fileContent;
            foreach (var item in list)
            {
                IRow row = sheet.CreateRow(i);
                row.CreateCell(0).SetCellValue(item.RecordTime.ToString("yyyy-MM-dd HH:mm:ss"));
                row.CreateCell(1).SetCellValue(item.EmployeeCode);
                row.CreateCell(2).SetCellValue(item.EmployeeName);
                row.CreateCell(3).SetCellValue(item.DepartmentName);
                row.CreateCell(4).SetCellValue(item.TypeName);
                row.CreateCell(5).SetCellValue(item.AreaName);
                // Only Out maps to the first localized label; every other direction value gets the
                // second.
                row.CreateCell(6).SetCellValue(item.Direction == AccessControlDirectionEnum.Out ? L["AccessPersonRecordDirection_1"] : L["AccessPersonRecordDirection_2"]);
                row.CreateCell(7).SetCellValue(item.DeviceNo);
                row.CreateCell(8).SetCellValue(item.ClientName);
                i++;
            }

            // 转换为字节数组  
            using (var stream = new MemoryStream())
            {
                // Passing true keeps the MemoryStream open after writing, so it can still be read
                // into the array.
                workbook.Write(stream, true);
                stream.Seek(0, SeekOrigin.Begin);
                fileContent = stream.ToArray();
                stream.Close();
            }

            //工作簿关闭流
            workbook.Close();
            // The timestamp in the download name changes each second, for example ending in
            // 20240101093000.xlsx.
            return File(fileContent, "application/vnd.ms-excel", "人员出入记录" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
        }
    }
}
