namespace Norbelio.Report {
    using System.Drawing;

    /// <summary>
    /// Графики
    /// </summary>
    public class ChartImageData {
        /// <summary>
        /// Есть ли данные для построения графиков?
        /// </summary>
        private bool _hasData;
        /// <summary>
        /// Есть ли данные для построения графиков?
        /// </summary>
        public bool HasData {
            get { return _hasData; }
            set { _hasData = value; }
        }

        /// <summary>
        /// Null until a chart is rendered; HasData is a separate flag, so an image may be present
        /// while HasData is false.
        /// </summary>
        private Image _image;
        public Image Image {
            get { return _image; }
            set { _image = value; }
        }
    }
}
