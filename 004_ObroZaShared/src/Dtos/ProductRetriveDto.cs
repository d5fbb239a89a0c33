/*
 * Data class for one product's server addresses, app names, live server type and Enc-prefixed
 * settings groups for conference, chat, VOD and signed URL access, plus Zoom meeting values. Id is
 * the Key, and EntityId is a separate string identifier.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos
{
    /// <summary>
    /// Holds only the Enc-named settings for a product. Their names match the Enc properties on
    /// EvtaBexDto, so values can be moved across by name.
    /// </summary>
    public class ProductRetriveDto
    {
        [Key]
        public int Id { get; set; }
        public string EntityId { get; set; }
        public string VodAppName { get; set; }
        public string SecureServerAddress { get; set; }
        public string AppName { get; set; }
        public string ConfSettingsEncServerAddress { get; set; }
        public string ConfSettingsEncRestUrl { get; set; }
        public string ConfSettingsEncApiSecretKey { get; set; }
        public string ChatSettingsEncServerAddress { get; set; }
        public string ChatSettingsEncRestUrl { get; set; }
        public string ChatSettingsEncApiSecretKey { get; set; }
        public string VodSettingsEncServerAddress { get; set; }
        public string VodSettingsEncRestUrl { get; set; }
        public string VodSettingsEncApiSecretKey { get; set; }
        public string SignedUrlVODEncAccessKey { get; set; }
        public string SignedUrlVODEncBucketName { get; set; }
        public string SignedUrlVODEncEndpointUrl { get; set; }
        public string SignedUrlVODEncSecretKey { get; set; }
        /// <summary>
        /// LiveServerType is the only nullable value type here, so a missing value stays null
        /// instead of 0; as an Int16 it holds at most 32767.
        /// </summary>
        public Int16? LiveServerType { get; set; }
        public string ConfSettingsEncHashSecretKey { get; set; }
        public string EncZoomMeetingID { get; set; }
        public string EncZoomMeetingPassword { get; set; }
    }
}
