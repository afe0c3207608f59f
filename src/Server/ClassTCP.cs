/*
 * Declares ClassTCP, an internal class with no members.
 */
namespace Server
{
    class ClassTCP
    {
    }
}
