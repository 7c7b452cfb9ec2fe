/*
 * Declares a source of two credential sets: built-in and stored.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public interface IPcmCredentialsModel
    {
        Credentials BuiltInCredentials { get; }
        Credentials StoredCredentials { get; }
    }
}
