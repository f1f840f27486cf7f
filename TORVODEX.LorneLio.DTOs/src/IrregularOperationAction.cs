/*
 * Declares IrregularOperationAction with no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class IrregularOperationAction
    {
    }
}
