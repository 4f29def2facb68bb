// Stands in for Boo.Lang, which the scripts name in a using directive (they were converted from UnityScript) and call nothing from.
namespace Boo.Lang
{
}
