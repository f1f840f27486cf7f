/*
 * Declares a class with only an empty constructor, holding no members or state.
 */
namespace TORVODEX.Shared.DataAccess
{
    public class BaseEntity
    {
        public BaseEntity()
        {
        }
    }
}
