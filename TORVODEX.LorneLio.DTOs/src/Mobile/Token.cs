/*
 * An empty Token class; the DTOs namespace's Token holds username and password.
 */
namespace TORVODEX.LorneLio.DTOs.Mobile
{
    public class Token
    {
    }
}
