namespace CRM {
    /// <summary>
    ///  , Ayarlara yapılan her değişiklik çifte tıklama işleyicileri gibi 
    ///  olayları işlemek için kullanılabilecek şu olayları da gerçekleştirir: 
    ///  
    ///  SettingChanging olayı, bir ayarın değeri değişmeden önce oluşur.
    ///  
    ///  PropertyChanged olayı, bir ayarın değeri değiştirildikten sonra oluşur.
    ///  
    ///  SettingsLoaded olayı, ayar değerleri yüklendikten sonra oluşur.
    ///  
    ///  SettingsSaving olayı, ayar değerleri kaydedilmeden önce oluşur.
    /// </summary>
    public sealed partial class Kullanici {
        
        /// <summary>
        /// Used through the synchronized Default instance. User-scoped values such as OnayKod and
        /// Hatirla persist per user only after Save().
        /// </summary>
        public Kullanici() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
