/*
 * Holds a user's profile with no logic: identity and contact data, address parts, optional gender
 * and dates, login provider, time zone and language ids, and a token.
 */
using System;

namespace RalraBex.Models.Models.User
{
    /// <summary>
    /// Account profile as the API returns it; AccessToken is set locally after login.
    /// </summary>
    public class UserModel
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string CellPhone { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Neighborhood { get; set; }
        public string ZipCode { get; set; }
        public string Description { get; set; }
        public string FacebookId { get; set; }
        public string IdentificationNumber { get; set; }
        /// <summary>
        /// Gender is nullable, so a profile can leave it unset, while the int ids below default to
        /// 0.
        /// </summary>
        public int? Gender { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// BirthDate and CreationDate are nullable, so a profile without them keeps null rather
        /// than DateTime.MinValue.
        /// </summary>
        public DateTime? BirthDate { get; set; }
        public string ProfileImagePath { get; set; }
        public DateTime? CreationDate { get; set; }
        public bool HasRegistered { get; set; }
        public string LoginProvider { get; set; }
        public int TimeZoneId { get; set; }
        public int LanguageId { get; set; }
        public string AccessToken { get; set; }
    }
}
