namespace GalveRel
{
    #region IASclasses
    /// <summary>
    /// Penanda hasil IAS: kelas tidak ditemukan
    /// </summary>
    public class IasNoClass
    {
        /// <summary>
        /// Carries no data; only the type of the list entry matters.
        /// </summary>
        public IasNoClass()
        {
        }
    }
    /// <summary>
    /// Penanda hasil IAS: atribut tidak ditemukan
    /// </summary>
    public class IasNoAttr
    {
        public IasNoAttr()
        {
        }
    }
    #endregion
}
