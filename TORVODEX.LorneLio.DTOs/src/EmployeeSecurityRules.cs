/*
 * An empty class with no members and no base type.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class EmployeeSecurityRules
    {
    }
}
