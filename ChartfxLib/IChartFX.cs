namespace ChartfxLib {
    using System.Runtime.InteropServices;
    using stdole;
    
    
    /// <summary>
    /// IChartFX Interface
    /// </summary>
    [Guid("608E8B10-3690-11D1-8FD4-00AA00BD091C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IChartFX {
        
        // Void Refresh()
        [DispId(-550)]
        void Refresh();
        
        // Void AboutBox()
        [DispId(-552)]
        void AboutBox();
        
        // Double get_ValueEx(Int16 nSerie, Int32 nPoint)
        [DispId(201)]
        double get_ValueEx(short nSerie, int nPoint);
        
        // Void set_ValueEx(Int16 nSerie, Int32 nPoint, Double val)
        [DispId(201)]
        void set_ValueEx(short nSerie, int nPoint, double val);
        
        // Double get_XValueEx(Int16 nSerie, Int32 nPoint)
        [DispId(202)]
        double get_XValueEx(short nSerie, int nPoint);
        
        // Void set_XValueEx(Int16 nSerie, Int32 nPoint, Double val)
        [DispId(202)]
        void set_XValueEx(short nSerie, int nPoint, double val);
        
        // Double get_IniValueEx(Int16 nSerie, Int32 nPoint)
        [DispId(203)]
        double get_IniValueEx(short nSerie, int nPoint);
        
        // Void set_IniValueEx(Int16 nSerie, Int32 nPoint, Double val)
        [DispId(203)]
        void set_IniValueEx(short nSerie, int nPoint, double val);
        
        // Int16 get_Pattern(Int16 index)
        [DispId(204)]
        short get_Pattern(short index);
        
        // Void set_Pattern(Int16 index, Int16 val)
        [DispId(204)]
        void set_Pattern(short index, short val);
        
        // BSTR get_Title(CfxTitle index)
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Title(CfxTitle index);
        
        // Void set_Title(CfxTitle index, BSTR val)
        [DispId(205)]
        void set_Title(CfxTitle index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // BSTR get_Legend(Int32 index)
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Legend(int index);
        
        // Void set_Legend(Int32 index, BSTR val)
        [DispId(206)]
        void set_Legend(int index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // BSTR get_KeyLeg(Int32 index)
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_KeyLeg(int index);
        
        // Void set_KeyLeg(Int32 index, BSTR val)
        [DispId(207)]
        void set_KeyLeg(int index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // BSTR get_YLeg(Int32 index)
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_YLeg(int index);
        
        // Void set_YLeg(Int32 index, BSTR val)
        [DispId(208)]
        void set_YLeg(int index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // CfxFontAttr get_Fonts(CfxFont index)
        [DispId(209)]
        CfxFontAttr get_Fonts(CfxFont index);
        
        // Void set_Fonts(CfxFont index, CfxFontAttr val)
        [DispId(209)]
        void set_Fonts(CfxFont index, CfxFontAttr val);
        
        // Int32 get_HFont(CfxFont index)
        [DispId(210)]
        int get_HFont(CfxFont index);
        
        // Void set_HFont(CfxFont index, Int32 val)
        [DispId(210)]
        void set_HFont(CfxFont index, int val);
        
        // OLE_COLOR get_RGBFont(CfxFont index)
        [DispId(211)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_RGBFont(CfxFont index);
        
        // Void set_RGBFont(CfxFont index, OLE_COLOR val)
        [DispId(211)]
        void set_RGBFont(CfxFont index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint val);
        
        // Int16 get_ItemWidth(CfxItem index)
        [DispId(212)]
        short get_ItemWidth(CfxItem index);
        
        // Void set_ItemWidth(CfxItem index, Int16 val)
        [DispId(212)]
        void set_ItemWidth(CfxItem index, short val);
        
        // OLE_COLOR get_ItemColor(CfxItem index)
        [DispId(213)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_ItemColor(CfxItem index);
        
        // Void set_ItemColor(CfxItem index, OLE_COLOR val)
        [DispId(213)]
        void set_ItemColor(CfxItem index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint val);
        
        // Int32 get_ItemStyle(CfxItem index)
        [DispId(214)]
        int get_ItemStyle(CfxItem index);
        
        // Void set_ItemStyle(CfxItem index, Int32 val)
        [DispId(214)]
        void set_ItemStyle(CfxItem index, int val);
        
        // OLE_COLOR get_ItemBkColor(CfxItem index)
        [DispId(215)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_ItemBkColor(CfxItem index);
        
        // Void set_ItemBkColor(CfxItem index, OLE_COLOR val)
        [DispId(215)]
        void set_ItemBkColor(CfxItem index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint val);
        
        // Int16 get_SeparateSlice(Int16 index)
        [DispId(216)]
        short get_SeparateSlice(short index);
        
        // Void set_SeparateSlice(Int16 index, Int16 val)
        [DispId(216)]
        void set_SeparateSlice(short index, short val);
        
        // CfxDataType get_DataType(Int16 index)
        [DispId(217)]
        CfxDataType get_DataType(short index);
        
        // Void set_DataType(Int16 index, CfxDataType val)
        [DispId(217)]
        void set_DataType(short index, CfxDataType val);
        
        // OLE_COLOR get_Color(Int16 index)
        [DispId(218)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_Color(short index);
        
        // Void set_Color(Int16 index, OLE_COLOR val)
        [DispId(218)]
        void set_Color(short index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint val);
        
        // OLE_COLOR get_BkColor(Int16 index)
        [DispId(219)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_BkColor(short index);
        
        // Void set_BkColor(Int16 index, OLE_COLOR val)
        [DispId(219)]
        void set_BkColor(short index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint val);
        
        // BSTR get_SerLeg(Int16 index)
        [DispId(220)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SerLeg(short index);
        
        // Void set_SerLeg(Int16 index, BSTR val)
        [DispId(220)]
        void set_SerLeg(short index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // BSTR get_KeySer(Int16 index)
        [DispId(221)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_KeySer(short index);
        
        // Void set_KeySer(Int16 index, BSTR val)
        [DispId(221)]
        void set_KeySer(short index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // Int32 OpenDataEx(CfxCod nType, Int32 n1, Int32 n2)
        [DispId(300)]
        int OpenDataEx(CfxCod nType, int n1, int n2);
        
        // VARIANT_BOOL CloseData(CfxCod nType)
        [DispId(301)]
        bool CloseData(CfxCod nType);
        
        // Int32 DblClk(CfxClick nType, Int32 lExtra)
        [DispId(302)]
        int DblClk(CfxClick nType, int lExtra);
        
        // Int32 RigClk(CfxClick nType, Int32 lExtra)
        [DispId(303)]
        int RigClk(CfxClick nType, int lExtra);
        
        // Int32 ShowDialog(CfxDialog nDialog, Int32 lExtra)
        [DispId(304)]
        int ShowDialog(CfxDialog nDialog, int lExtra);
        
        // Int32 ClearLegend(CfxLegend index)
        [DispId(305)]
        int ClearLegend(CfxLegend index);
        
        // Int32 PrintIt(Int16 nFrom, Int16 nTo)
        [DispId(306)]
        int PrintIt(short nFrom, short nTo);
        
        // Int32 Scroll(CfxScroll wParam, Int32 lParam)
        [DispId(307)]
        int Scroll(CfxScroll wParam, int lParam);
        
        // Int32 Paint(Int32 hDC, Int32 nLeft, Int32 nTop, Int32 nRight, Int32 nBottom, CfxChartPaint wAction, Int32 lps)
        [DispId(308)]
        int Paint(int hDC, int nLeft, int nTop, int nRight, int nBottom, CfxChartPaint wAction, int lps);
        
        // VARIANT PaintInfo(CfxPaintInfo index, [Optional] VARIANT vData)
        [DispId(309)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PaintInfo(CfxPaintInfo index, [MarshalAs(UnmanagedType.Struct)] [Optional()] object vData);
        
        // Void PaintInfo2(CfxPaintInfo nIndex, VARIANT vData, VARIANT& vResult)
        [DispId(310)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void PaintInfo2(CfxPaintInfo nIndex, [MarshalAs(UnmanagedType.Struct)] object vData, [MarshalAs(UnmanagedType.Struct)] [In()] ref object vResult);
        
        // Int32 Export(CfxExport nType, [Optional] VARIANT vData)
        [DispId(311)]
        int Export(CfxExport nType, [MarshalAs(UnmanagedType.Struct)] [Optional()] object vData);
        
        // Int32 Import(CfxExport nType, [Optional] VARIANT vData)
        [DispId(312)]
        int Import(CfxExport nType, [MarshalAs(UnmanagedType.Struct)] [Optional()] object vData);
        
        // Int32 Language(BSTR sResource)
        [DispId(313)]
        int Language([MarshalAs(UnmanagedType.BStr)] string sResource);
        
        // Int32 SendMsg(Int32 wMsg, Int32 wParam, Int32 lParam)
        [DispId(314)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SendMsg(int wMsg, int wParam, int lParam);
        
        // Void AddExtension(VARIANT vExt)
        [DispId(315)]
        void AddExtension([MarshalAs(UnmanagedType.Struct)] object vExt);
        
        // IUnknown* GetExtension(BSTR sExtension)
        [DispId(316)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetExtension([MarshalAs(UnmanagedType.BStr)] string sExtension);
        
        // Void RemoveExtension(BSTR sExtension)
        [DispId(317)]
        void RemoveExtension([MarshalAs(UnmanagedType.BStr)] string sExtension);
        
        // IPictureDisp* GetPicture(Int16 nFormat)
        [DispId(318)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp GetPicture(short nFormat);
        
        // Void GetExternalData(VARIANT vDataProvider, [Optional] VARIANT vPar)
        [DispId(319)]
        void GetExternalData([MarshalAs(UnmanagedType.Struct)] object vDataProvider, [MarshalAs(UnmanagedType.Struct)] [Optional()] object vPar);
        
        // Void RecalcScale()
        [DispId(320)]
        void RecalcScale();
        
        // Void SetContourLabels(Double STEP)
        [DispId(321)]
        void SetContourLabels(double STEP);
        
        // Void AddBar(Int16 nID, IUnknown* pObj)
        [DispId(322)]
        void AddBar(short nID, [MarshalAs(UnmanagedType.IUnknown)] object pObj);
        
        // IUnknown* GetBar(Int16 nID)
        [DispId(323)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetBar(short nID);
        
        // Void RemoveBar(Int16 nID)
        [DispId(324)]
        void RemoveBar(short nID);
        
        // Void ClearData(CfxDataMask newVal)
        [DispId(325)]
        void ClearData(CfxDataMask newVal);
        
        // Void ZoomIn(Double xMin, Double yMin, Double xMax, Double yMax)
        [DispId(326)]
        void ZoomIn(double xMin, double yMin, double xMax, double yMax);
        
        // Void _GetCChartFXPointer(Int32* pChart)
        [DispId(327)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _GetCChartFXPointer(out int pChart);
        
        // CfxHitTest HitTest(Int32 x, Int32 y, Int16& NSeries, Int32& nPoint)
        [DispId(328)]
        CfxHitTest HitTest(int x, int y, out short NSeries, out int nPoint);
        
        // Void ShowBalloon(BSTR sText, Int32 x, Int32 y)
        [DispId(329)]
        void ShowBalloon([MarshalAs(UnmanagedType.BStr)] string sText, int x, int y);
        
        // Void CreateWnd(Int32 hwndParent, Int16 nID, Int32 x, Int32 y, Int32 cx, Int32 cy, Int32 dwStyle)
        [DispId(330)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CreateWnd(int hwndParent, short nID, int x, int y, int cx, int cy, int dwStyle);
        
        // IUnknown* SetEventHandler(IUnknown* pObj)
        [DispId(331)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object SetEventHandler([MarshalAs(UnmanagedType.IUnknown)] object pObj);
        
        // Void ShowHelpTopic(BSTR pszHelpDir, Int32 nTopic)
        [DispId(332)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ShowHelpTopic([MarshalAs(UnmanagedType.BStr)] string pszHelpDir, int nTopic);
        
        // CfxType get_MultiType(Int16 index)
        [DispId(421)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxType get_MultiType(short index);
        
        // Void set_MultiType(Int16 index, CfxType val)
        [DispId(421)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_MultiType(short index, CfxType val);
        
        // Int16 get_MultiShape(Int16 index)
        [DispId(422)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        short get_MultiShape(short index);
        
        // Void set_MultiShape(Int16 index, Int16 val)
        [DispId(422)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_MultiShape(short index, short val);
        
        // Int32 get_MultiLineStyle(Int16 index)
        [DispId(423)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_MultiLineStyle(short index);
        
        // Void set_MultiLineStyle(Int16 index, Int32 val)
        [DispId(423)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_MultiLineStyle(short index, int val);
        
        // CfxAxisIndex get_MultiYAxis(Int16 index)
        [DispId(424)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxAxisIndex get_MultiYAxis(short index);
        
        // Void set_MultiYAxis(Int16 index, CfxAxisIndex val)
        [DispId(424)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_MultiYAxis(short index, CfxAxisIndex val);
        
        // Int32 get_TBItemStyle(Int16 index)
        [DispId(425)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_TBItemStyle(short index);
        
        // Void set_TBItemStyle(Int16 index, Int32 val)
        [DispId(425)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_TBItemStyle(short index, int val);
        
        // Int16 get_EnableTBItem(Int16 index)
        [DispId(426)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        short get_EnableTBItem(short index);
        
        // Void set_EnableTBItem(Int16 index, Int16 val)
        [DispId(426)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_EnableTBItem(short index, short val);
        
        // CfxToolStyle get_ToolStyle(CfxTool index)
        [DispId(427)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxToolStyle get_ToolStyle(CfxTool index);
        
        // Void set_ToolStyle(CfxTool index, CfxToolStyle val)
        [DispId(427)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_ToolStyle(CfxTool index, CfxToolStyle val);
        
        // Int32 get_ToolSize(CfxTool index)
        [DispId(428)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_ToolSize(CfxTool index);
        
        // Void set_ToolSize(CfxTool index, Int32 val)
        [DispId(428)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_ToolSize(CfxTool index, int val);
        
        // CfxToolPos get_ToolPos(CfxTool index)
        [DispId(429)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxToolPos get_ToolPos(CfxTool index);
        
        // Void set_ToolPos(CfxTool index, CfxToolPos val)
        [DispId(429)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_ToolPos(CfxTool index, CfxToolPos val);
        
        // Double get_Const(Int16 index)
        [DispId(430)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        double get_Const(short index);
        
        // Void set_Const(Int16 index, Double val)
        [DispId(430)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_Const(short index, double val);
        
        // BSTR get_FixLeg(Int16 index)
        [DispId(431)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FixLeg(short index);
        
        // Void set_FixLeg(Int16 index, BSTR val)
        [DispId(431)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_FixLeg(short index, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
        
        // CfxToolID get_TBItemID(Int16 nIndex)
        [DispId(432)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxToolID get_TBItemID(short nIndex);
        
        // Void set_TBItemID(Int16 nIndex, CfxToolID val)
        [DispId(432)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_TBItemID(short nIndex, CfxToolID val);
        
        // CfxPointType get_MultiPoint(Int16 index)
        [DispId(433)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        CfxPointType get_MultiPoint(short index);
        
        // Void set_MultiPoint(Int16 index, CfxPointType val)
        [DispId(433)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_MultiPoint(short index, CfxPointType val);
        
        // Double get_Adm(CfxAdm index)
        [DispId(434)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        double get_Adm(CfxAdm index);
        
        // Void set_Adm(CfxAdm index, Double val)
        [DispId(434)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_Adm(CfxAdm index, double val);
        
        // Int16 get_DecimalsNum(CfxDecimal index)
        [DispId(435)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        short get_DecimalsNum(CfxDecimal index);
        
        // Void set_DecimalsNum(CfxDecimal index, Int16 val)
        [DispId(435)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_DecimalsNum(CfxDecimal index, short val);
        
        // IPictureDisp* get_BarBitmap(Int16 index)
        [DispId(436)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp get_BarBitmap(short index);
        
        // Void set_BarBitmap(Int16 index, IPictureDisp* val)
        [DispId(436)]
        void set_BarBitmap(short index, [MarshalAs(UnmanagedType.Interface)] [In()] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp val);
        
        // Double get_Value(Int32 index)
        [DispId(437)]
        double get_Value(int index);
        
        // Void set_Value(Int32 index, Double val)
        [DispId(437)]
        void set_Value(int index, double val);
        
        // Double get_Xvalue(Int32 index)
        [DispId(438)]
        double get_Xvalue(int index);
        
        // Void set_Xvalue(Int32 index, Double val)
        [DispId(438)]
        void set_Xvalue(int index, double val);
        
        // Double get_IniValue(Int32 index)
        [DispId(439)]
        double get_IniValue(int index);
        
        // Void set_IniValue(Int32 index, Double val)
        [DispId(439)]
        void set_IniValue(int index, double val);
        
        // Int32 SetStripe(Int16 index, Double dMin, Double dMax, OLE_COLOR rgb)
        [DispId(440)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SetStripe(short index, double dMin, double dMax, [ComAliasName("stdole.OLE_COLOR")] uint rgb);
        
        // Void ValueToPixel(Double Xvalue, Double Yvalue, Int32& x, Int32& y, CfxAxisIndex nYAxis)
        [DispId(333)]
        void ValueToPixel(double Xvalue, double Yvalue, out int x, out int y, CfxAxisIndex nYAxis);
        
        // Void PixelToValue(Int32 x, Int32 y, Double& Xvalue, Double& Yvalue, CfxAxisIndex nYAxis)
        [DispId(334)]
        void PixelToValue(int x, int y, out double Xvalue, out double Yvalue, CfxAxisIndex nYAxis);
        
        // Void CompactSeriesAttributes(VARIANT_BOOL bGallery)
        [DispId(335)]
        void CompactSeriesAttributes(bool bGallery);
        
        // Void UpdateSizeNow()
        [DispId(336)]
        void UpdateSizeNow();
    }
}
