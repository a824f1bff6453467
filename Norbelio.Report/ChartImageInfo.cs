namespace Norbelio.Report {
    /// <summary>
    /// The chart images a report prints, in print order: the two 2D charts of the shown date and
    /// the five history charts.
    /// </summary>
    public class ChartImageInfo {
        private ChartImageData _resistance2D = new ChartImageData();
        private ChartImageData _mixed2D = new ChartImageData();
        private ChartImageData _resistance3D = new ChartImageData();
        private ChartImageData _voltage3D = new ChartImageData();
        private ChartImageData _temp3D = new ChartImageData();
        private ChartImageData _sg3D = new ChartImageData();
        private ChartImageData _sgt3D = new ChartImageData();

        /// <summary>
        /// Number of chart slots, Resistance2D to Sgt3D.
        /// </summary>
        public int Count {
            get { return 7; }
        }

        public ChartImageData Resistance2D {
            get { return _resistance2D; }
        }

        public ChartImageData Mixed2D {
            get { return _mixed2D; }
        }

        public ChartImageData Resistance3D {
            get { return _resistance3D; }
        }

        public ChartImageData Voltage3D {
            get { return _voltage3D; }
        }

        public ChartImageData Temp3D {
            get { return _temp3D; }
        }

        public ChartImageData Sg3D {
            get { return _sg3D; }
        }

        public ChartImageData Sgt3D {
            get { return _sgt3D; }
        }
    }
}
