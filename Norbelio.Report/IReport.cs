namespace Norbelio.Report
{
    using System;
    using System.Drawing.Printing;

    public interface IReport
    {
        /// <summary>
        /// Event name is spelled as declared; subscribers must use this exact name, and it is
        /// raised when PageCount changes.
        /// </summary>
        event EventHandler PangeCountChanged;
        int PageCount {get;}
        /// <summary>
        /// BindDocument and UnbindDocument take the same PrintDocument, so each bind should be
        /// paired with an unbind on that instance.
        /// </summary>
        void BindDocument(PrintDocument doc);
        void UnbindDocument(PrintDocument doc);

        /// <summary>
        /// Информация о графиках
        /// </summary>
        ChartImageInfo ChartImageInfo { get; set; }
        /// <summary>
        /// Информация о видимости графиков в отчете
        /// </summary>
        ChartVisible ChartVisible { get; set; }
    }
}
