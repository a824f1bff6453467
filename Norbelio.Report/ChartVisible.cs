namespace Norbelio.Report {
    /// <summary>
    /// Описывает видимость графиков в отчете
    /// </summary>
    public class ChartVisible {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ChartVisible() {
            // Every chart starts visible, so a new or default instance shows the full report until
            // a caller hides charts.
            _resist2DVisible = true;
            _mixed2DVisible = true;
            _resist3Dvisible = true;
            _volt3DVisible = true;
            _temp3DVisible = true;
            _sg3DVisible = true;
            _sgt3DVisible = true;
        }
        #region Поля

        /// <summary>
        /// Две плоскости сопротивлений
        /// </summary>
        private bool _resist2DVisible;
        /// <summary>
        /// Две смешанные плоскости напряжений/температур
        /// </summary>
        private bool _mixed2DVisible;
        /// <summary>
        /// Трехмерный график с сопротивлениями
        /// </summary>
        private bool _resist3Dvisible;
        /// <summary>
        /// Трехмерный график с напряжениями
        /// </summary>
        private bool _volt3DVisible;
        /// <summary>
        /// Трехмерный график с температурами
        /// </summary>
        private bool _temp3DVisible;
        /// <summary>
        /// Трехмерный график с Sg
        /// </summary>
        private bool _sg3DVisible;
        /// <summary>
        /// Трехмерный график с Sgt
        /// </summary>
        private bool _sgt3DVisible;

        #endregion
        #region Свойства

        /// <summary>
        /// Две плоскости сопротивлений
        /// </summary>
        public bool Resist2DVisible {
            get { return _resist2DVisible; }
            set { _resist2DVisible = value; }
        }

        /// <summary>
        /// Две смешанные плоскости напряжений/температур
        /// </summary>
        public bool Mixed2DVisible {
            // One flag covers both mixed voltage/temperature planes, so they are shown or hidden
            // together.
            get { return _mixed2DVisible; }
            set { _mixed2DVisible = value; }
        }

        /// <summary>
        /// Трехмерный график с сопротивлениями
        /// </summary>
        public bool Resist3Dvisible {
            // The lowercase "visible" in this name differs from the other properties; callers and
            // serialized settings bind to it as spelled.
            get { return _resist3Dvisible; }
            set { _resist3Dvisible = value; }
        }

        /// <summary>
        /// Трехмерный график с напряжениями
        /// </summary>
        public bool Volt3DVisible {
            get { return _volt3DVisible; }
            set { _volt3DVisible = value; }
        }

        /// <summary>
        /// Трехмерный график с температурами
        /// </summary>
        public bool Temp3DVisible {
            get { return _temp3DVisible; }
            set { _temp3DVisible = value; }
        }

        /// <summary>
        /// Трехмерный график с Sg
        /// </summary>
        public bool Sg3DVisible {
            // Sg and Sgt each have their own flag, so hiding one 3-D chart leaves the other shown.
            get { return _sg3DVisible; }
            set { _sg3DVisible = value; }
        }

        /// <summary>
        /// Трехмерный график с Sgt
        /// </summary>
        public bool Sgt3DVisible {
            get { return _sgt3DVisible; }
            set { _sgt3DVisible = value; }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Создает полную копию объекта
        /// </summary>
        public ChartVisible Clone() {
            // Starts from the constructor defaults and then overwrites all seven flags, so the
            // copy never keeps a default; a flag added later must be copied here too.
            ChartVisible ret = new ChartVisible();
            ret.Resist2DVisible = _resist2DVisible;
            ret.Mixed2DVisible = _mixed2DVisible;
            ret.Resist3Dvisible = _resist3Dvisible;
            ret.Volt3DVisible = _volt3DVisible;
            ret.Temp3DVisible = _temp3DVisible;
            ret.Sg3DVisible = _sg3DVisible;
            ret.Sgt3DVisible = _sgt3DVisible;
            return ret;
        }

        /// <summary>
        /// Копирует поля объекта в указанный
        /// </summary>
        public void CopyTo(ChartVisible dest) {
            // Writes all seven flags through the destination's setters; a null dest throws
            // NullReferenceException before any flag is copied, and passing this object itself
            // leaves it unchanged.
            dest.Resist2DVisible = _resist2DVisible;
            dest.Mixed2DVisible = _mixed2DVisible;
            dest.Resist3Dvisible = _resist3Dvisible;
            dest.Volt3DVisible = _volt3DVisible;
            dest.Temp3DVisible = _temp3DVisible;
            dest.Sg3DVisible = _sg3DVisible;
            dest.Sgt3DVisible = _sgt3DVisible;
        }

        #endregion
        
    }
}
