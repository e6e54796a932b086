/*
 * Adds to UpdatePackageDto an optional namespace of at most 20 characters, set only on creation.
 */
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.PackageDtos
{
    public class CreatePackageDto : UpdatePackageDto
    {
        [MaxLength(20, ErrorMessage = "命名空间长度不超过20")]
        public string NameSpace { get; set; }
    }
}
