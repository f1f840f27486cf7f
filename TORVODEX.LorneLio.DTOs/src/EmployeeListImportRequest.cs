/*
 * Declares EmployeeListImportRequest with no fields, properties or methods at all.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class EmployeeListImportRequest
    {
    }
}
