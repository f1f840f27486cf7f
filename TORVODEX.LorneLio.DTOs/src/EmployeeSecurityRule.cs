/*
 * Declares an empty class; it carries no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class EmployeeSecurityRule
    {
    }
}
