/*
 * Carries a name and an email as two plain, unvalidated string properties.
 */
namespace VeldaVia {
    public class UserRegisterDetails {

        public string Name { get; set; }
        public string Email { get; set; }
    }
}
