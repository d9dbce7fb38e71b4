using TonometrX.Models;

namespace TonometrX.Services
{
    /// <summary>
    /// The signed-in user; none while the app is used anonymously.
    /// </summary>
    public static class UserService
    {
        public static User User { get; set; }
        public static bool IsSet => User != null;
    }
}
