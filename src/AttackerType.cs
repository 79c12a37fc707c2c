/*
 * Names the kinds of attacker an attacker reports.
 */
namespace Undying
{
    public enum AttackerType
    {
    }
}
