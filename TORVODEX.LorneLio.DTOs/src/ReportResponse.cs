/*
 * Declares ReportResponse with no members, so replies carry no report.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ReportResponse
    {
    }
}
