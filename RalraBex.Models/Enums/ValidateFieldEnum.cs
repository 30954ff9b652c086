/*
 * Lists validation failures, and each one carries its Spanish user message in a Description
 * attribute. The members have no explicit numbers, so they run 0 to 9 in declaration order, and
 * inserting a member shifts every value after it. Seven members share the same required-field
 * text.
 */
namespace RalraBex.Models.Enums
{
    public enum ValidateFieldEnum
    {
        [System.ComponentModel.Description("Campo requerido")]
        ProfileUserName,
        [System.ComponentModel.Description("Campo requerido")]
        ProfileLastName,
        [System.ComponentModel.Description("Campo requerido")]
        ProfileBirthdayUser,
        [System.ComponentModel.Description("Campo requerido")]
        LoginUserName,
        [System.ComponentModel.Description("Campo requerido")]
        LoginPassword,
        [System.ComponentModel.Description("Campo requerido")]
        UserPassword,
        [System.ComponentModel.Description("Campo requerido")]
        UserConfirmPassword,
        [System.ComponentModel.Description("El password y el confirmación password son diferentes")]
        UserComparePasswordConfirmPassword,
        [System.ComponentModel.Description("Email inválido")]
        EmailInvalid,
        /// <summary>
        /// The message spells out the password rule: one upper-case letter, one lower-case letter,
        /// one digit, one special character, and 6 to 12 characters in all.
        /// </summary>
        [System.ComponentModel.Description("La contraseña debe incluir al menos 1 letra mayúscula, 1 letra minúscula, 1 número, 1 caracter especial y contener de 6 a 12 caracteres")]
        InvalidPassword
    }
}
