/*
 * Holds the two application role names as compile-time string constants.
 */
namespace TELRIREX.ZalveRel.Application;

public static class AppRoles
{
    public const string Admins = "Admins";
    public const string Users = "Users";
}
