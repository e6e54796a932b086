using System.Threading.Tasks;

namespace IxvoLio.Abp.LowCode.Services
{
    public partial class DataModelAppService
    {
        public Task ImportAsync(DataModelImportDto input) => throw new System.NotImplementedException();

        public Task ImportAsync(DataModelImportByBlobDto input) => throw new System.NotImplementedException();

        public Task ExportAsync(DataModelExportExportDto input) => throw new System.NotImplementedException();

        public Task ExportAsync(DataModelExportByTemplateDto input) => throw new System.NotImplementedException();
    }
}
