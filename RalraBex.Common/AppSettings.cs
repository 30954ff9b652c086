using System;

namespace RalraBex.Common
{
    /// <summary>
    /// Central, read-only settings for the app. Every value is a computed static property, so
    /// nothing here can be changed at runtime.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Static content generator url
        /// </summary>
        public static string ApiUrl { get { return Environment.GetEnvironmentVariable("RALRABEX_API_URL") ?? "https://apimobile.newsportal.example/"; } }

        /// <summary>
        /// Site url
        /// </summary>
        public static string SiteUrl { get { return Environment.GetEnvironmentVariable("RALRABEX_SITE_URL") ?? "https://newsportal.example"; } }

        /// <summary>
        /// Static content url
        /// </summary>
        public static string ImageUrl { get { return (Environment.GetEnvironmentVariable("RALRABEX_IMAGE_URL") ?? "https://static3.newsportal.example") + "/{0}"; } }

        /// <summary>
        /// Api Send URL
        /// </summary>
        public static string ApiSend { get { return Environment.GetEnvironmentVariable("RALRABEX_SEND_URL") ?? "https://apisend.mediasender.example/api"; } }

        /// <summary>
        /// Redirect to live
        /// </summary>
        public static string LiveUrl { get { return "https://www.newsportal.example/vivo"; } }

        /// <summary>
        /// Second endpoint opened for live content, kept beside LiveUrl.
        /// </summary>
        public static string FormatosUrl { get { return "https://www.newsportal.example/formatoactivo"; } }

        /// <summary>
        /// Image uri yo get avatars
        /// </summary>
        public static string FacebookImageUrl { get { return "https://graph.facebook.com/{0}/picture?type=large"; } }

        /// <summary>
        /// Get news by category query
        /// </summary>
        public static string GetAssetsIdByCategory { get { return "/api/LayoutInstance/GetSolrByNodeId?nodeid={0}&IsDeleted:false&PublicationDate:[* TO NOW]"; } }

        /// <summary>
        /// Get News for Home listing query
        /// </summary>
        public static string GetNewsForListingHome { get { return "/api/News/GetAllSolr?q=Id:({0}) AND IsPrivate:false&rows=30&fl=Id,Nodes_en,Nodes_slug,Title_en,Description_en,PublicationDate,AuthorName,MediaDiscriminator,MediaUrl,MediaSizesPaths:[json]"; } }

        /// <summary>
        /// Get news listing by category, param 0 for slug name, and 1 and 2 for pagination.
        /// </summary>
        public static string GetNewsForListing { get { return "/api/News/GetAllSolr?q=Nodes_slug:{0}*&fq=IsDeleted:false&fq=PublicationDate:[* TO NOW]&fq=Status:PUBLISHED&sort=PublicationDate desc&start={1}&rows={2}&fl=Id,Nodes_en,AuthorName,Nodes_slug,Nodes_Id,Title_en,Description_en,PublicationDate,Keywords_en,MediaDiscriminator,MediaUrl,MediaSizesPaths:[json]"; } }

        /// <summary>
        /// Get News detail
        /// </summary>
        public static string GetNewsDetail { get { return "/api/News/GetAllSolr?q=Id:({0}) AND IsPrivate:false&rows=30&fl=Id,Nodes_en,Nodes_slug,Nodes_Id,Title_en,Description_en,Content_en,PublicationDate,Keywords_en,AuthorName,MediaDiscriminator,MediaUrl,GalleryMediaUrls,Galleries,MediaSizesPaths:[json]"; } }

        /// <summary>
        /// Get news by print edition
        /// </summary>
        public static string GetNewsByPrintEdition { get { return ApiUrl + "/api/News/GetAllSolr?q=*:*&fq=PrintEditionId:{0}&fq=PublicationDate:[* TO NOW]&fq=Status:PUBLISHED&fq=IsDeleted:false&start=0&rows=15&fl=Id,Url,AuthorName,Title_en,Nodes_en,PublicationDate,Description_en,MediaSizesPaths:[json],PrintEdition:[json]&sort=PublicationDate desc"; } }

        /// <summary>
        /// Get parent nodes
        /// </summary>
        public static string GetMainNode { get { return ApiUrl + "/api/Node/GetAllSolr?q=-ParentNodeId:[*%20TO%20*]%20AND%20IsPublished:true%20AND%20IsDeleted:false"; } }

        /// <summary>
        /// Get node detail
        /// </summary>
        public static string GetNodeDetail { get { return ApiUrl + "/api/Node/GetAllSolr?q=Id:{0}%20AND%20IsPublished:true%20AND%20IsDeleted:false"; } }

        /// <summary>
        /// Get gallery 
        /// </summary>
        public static string GetGalleries { get { return ApiUrl + "/api/Gallery/GetAllSolr?q=Id:{0}&fl=Id,Name,MediaGalleryId,MediaSizesPaths:[json],MediaUrls&sort=Id desc"; } }

        /// <summary>
        /// Get menu api
        /// </summary>
        public static string GetMenu { get { return ApiUrl + "/api/Menu/GetByTypeId?typeId={0}"; } }

        /// <summary>
        /// Get theme api
        /// </summary>
        public static string GetTheme { get { return ApiUrl + "/api/Theme/GetAllSolr"; } }

        /// <summary>
        /// Get weather by city
        /// </summary>
        public static string GetWeatherByCity { get { return ApiUrl + "/api/Weather/GetByCity?city={0}"; } }

        /// <summary>
        /// Get list of cities allowed in database
        /// </summary>
        public static string GetAllowedCities { get { return ApiUrl + "/api/Weather/GetCities"; } }

        /// <summary>
        /// Get token url
        /// </summary>
        public static string GetToken { get { return ApiUrl + "/Token"; } }

        /// <summary>
        /// Get user info
        /// </summary>
        public static string GetUserInfo { get { return ApiUrl + "api/Account/UserInfo"; } }

        /// <summary>
        /// Update user in our database with password and avatar
        /// </summary>
        public static string UpdateUserProfile { get { return ApiUrl + "/api/User"; } }

        /// <summary>
        /// Register user using password and email
        /// </summary>
        public static string RegisterUser { get { return ApiUrl + "/api/Account/Register"; } }

        /// <summary>
        /// Link local account with facebook
        /// </summary>
        public static string ExternalLogin { get { return ApiUrl + "/api/Account/ExternalSignIn"; } }

        /// <summary>
        /// Endpoint for password recovery; built on ApiUrl like the other account calls.
        /// </summary>
        public static string ForgotPassword { get { return ApiUrl + "/api/Account/ForgotPassword"; } }

        /// <summary>
        /// Get print editions by print edition node
        /// </summary>
        public static string GetPrintedEditionByNode { get { return ApiUrl + "/api/PrintEdition/GetAllSolr?q=NodeId:{0}&fq=IsPublished:true&sort=Id desc"; } }

        /// <summary>
        /// Get print editions nodes
        /// </summary>
        public static string GetPrintEditionNodes { get { return ApiUrl + "/api/Node/GetAllSolr?q=IsPrint:true&fq=IsDeleted:false&fl=Description,Id,Title_en"; } }

        /// <summary>
        /// Post segments
        /// </summary>
        public static string PostSegments { get { return ApiSend + "/segments"; } }

        /// <summary>
        /// Get header json url
        /// </summary>
        public static string GetHeaderJson { get { return SiteUrl + "/api/header/getHeader"; } }

        /// <summary>
        /// Get search engine results
        /// </summary>
        public static string GetSearch { get { return ApiUrl + "/api/News/GetAllSolr?fl=Id,Url,Title_en,Nodes_en,PublicationDate,AuthorName,Description_en,score,MediaSizesPaths:[json]&fq=IsDeleted:0&fq=Status:PUBLISHED&indent=on&start=0&rows=20&q={0}"; } }

        /// <summary>
        /// Get minimum version of app required
        /// </summary>
        public static string GetMinimumAppVersion { get { return ApiUrl + "/api/App/GetAppVersionRequired?platform=android"; } }

        /// <summary>
        /// Home id for tabla posiciones
        /// </summary>
        public static int HomeId { get { return 684; } }

        /// <summary>
        /// Number of news items placed in each listing block. The inline note marks it as sized for
        /// normal media images and open to growth.
        /// </summary>
        public static int NewsQuantityPerList
        {
            get
            {
                return 2; // Normal media images, growable
            }
        }


        /// <summary>
        /// Number of news items shown for each print edition in a listing.
        /// </summary>
        public static int NewsQuantityPerPrintEdition
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Page size used when taking more news from a listing.
        /// </summary>
        public static int NewsTakeNumber
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Upper bound on how many news items a listing shows in total; 80 is eight pages at
        /// NewsTakeNumber of 10.
        /// </summary>
        public static int MaxNewsDisplay { get { return 80; } }

        /// <summary>
        /// Use 1 for intended view 
        /// </summary>
        public static float ZoomOutFactor { get { return 0.4f; } }

        /// <summary>
        /// The pattern is wrapped in \A and \Z and lists only lowercase letters, so mixed-case
        /// addresses fail unless the caller lowercases them or matches with IgnoreCase.
        /// </summary>
        public static string RegexEmailValidation { get { return "\\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\\Z"; } }

        /// <summary>
        /// Placeholder value that must be replaced with the real app id before Facebook login can
        /// work.
        /// </summary>
        public static string FacebookAppId { get { return "YOUR_FACEBOOK_APP_ID"; } }

        /// <summary>
        /// Placeholder value that must be replaced with the real app id before push notifications
        /// can register.
        /// </summary>
        public static string OneSignalAppId { get { return "YOUR_ONESIGNAL_APP_ID"; } }

        /// <summary>
        /// The password must be 6 to 12 characters with no whitespace and hold at least one
        /// lowercase letter, one uppercase letter, one digit and one symbol. For example, "Ab1!xy"
        /// passes and "Ab1xyz" fails because it has no symbol.
        /// </summary>
        public static string RegexPasswordValidation { get { return @"^(?=\S*[a-z])(?=\S*[A-Z])(?=\S*\d)(?=\S*[^\w\s])\S{6,12}$"; } }

        /// <summary>
        /// Enable analytics per request
        /// </summary>
        public static bool EnableAnalytics { get { return true; } }
    }
}
