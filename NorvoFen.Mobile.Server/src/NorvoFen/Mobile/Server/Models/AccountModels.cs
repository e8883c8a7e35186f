/*
 * Form models for the account pages: login, registration, password and e-mail change, and password
 * reset by user name. MVC model binding fills them, and the data-annotation attributes decide
 * whether ModelState is valid before a controller action acts on them. The Display names are the
 * labels shown beside the fields.
 */
namespace NorvoFen.Mobile.Server.Models {
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// There is no length rule here, so any non-empty password reaches the provider, which refuses
    /// a wrong one by comparing hashes.
    /// </summary>
    public class LoginModel {
        [Required]
        [Display(Name = "Usuari")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Contrasenya")]
        public string Password { get; set; }

        [Display(Name = "Recorda'm")]
        public bool RememberMe { get; set; }
    }

    /// <summary>
    /// The 6 to 100 character rule on Password matches the provider's MinRequiredPasswordLength of
    /// 6, so a model that passes here is not refused for length by CreateUser.
    /// </summary>
    public class RegisterModel {
        [Required]
        [Display(Name = "Usuari")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Correu electrònic")]
        public string Email { get; set; }

        [Required]
        [StringLength(100, MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "Contrasenya")]
        public string Password { get; set; }

        /// <summary>
        /// Compare checks this value against Password and reports the given message when they
        /// differ. The field has no Required of its own.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirma la contrasenya")]
        [Compare("Password", ErrorMessage = "Les contrasenyes no coincideixen.")]
        public string ConfirmPassword { get; set; }
    }

    public class ChangePasswordModel {
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Contrasenya actual")]
        public string OldPassword { get; set; }

        [Required]
        [StringLength(100, MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "Contrasenya nova")]
        public string NewPassword { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirma la contrasenya nova")]
        [Compare("NewPassword", ErrorMessage = "Les contrasenyes no coincideixen.")]
        public string ConfirmPassword { get; set; }
    }

    public class ChangeEmailModel {
        [Required]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Correu electrònic nou")]
        public string Email { get; set; }
    }

    public class ResetPasswordModel {
        [Required]
        [Display(Name = "Usuari")]
        public string UserName { get; set; }
    }
}
