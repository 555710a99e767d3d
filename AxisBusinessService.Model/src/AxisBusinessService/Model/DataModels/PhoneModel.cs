/*
 * Phone entry with type, number and flags for preferred, voice and text-message use.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class PhoneModel
    {
        public string PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsPreferredPhone { get; set; }
        public bool IsVoicePhone { get; set; }
        public bool IsTextMessage { get; set; }
    }
}
