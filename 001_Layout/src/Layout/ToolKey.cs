/*
 * Holds string constants that name menus and commands. Menu keys are capitalized words such as
 * "File", while command keys are camelCase and begin with their menu's word in lowercase, such as
 * "fileNew". Sub-commands extend their parent's value, as "toolsArcsPie" extends "toolsArcs". Most
 * values are the constant's name without its leading k.
 */
using System;

namespace layout
{
	/// <summary>
    /// String constants for command tags used throughout the application.
	/// </summary>
	internal class ToolKey
	{

		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        #region File Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------

        /// <summary>The toolMap key for the File menu.</summary>
        public const String kFile = "File";
		/// <summary>
		/// "fileNew" is also the leading text of kFileNewFromTemplate, which is declared among the
		/// additional constants.
		/// </summary>
		public const String kFileNew = "fileNew";
		/// <summary>
		/// "fileOpen" also begins kFileOpenRecentList's value, so a starts-with check would match
		/// both keys.
		/// </summary>
		public const String kFileOpen = "fileOpen";
		public const String kFileInsert = "fileInsert";
		public const String kFileSave = "fileSave";
		/// <summary>
		/// "fileSaveAs" is extended by kFileSaveAsScrapbook and kFileSaveAsTemplate, both declared
		/// in the additional region rather than here.
		/// </summary>
		public const String kFileSaveAs = "fileSaveAs";
		public const String kFileRevertToSaved = "fileRevertToSaved";
		public const String kFilePageSetup = "filePageSetup";
		public const String kFilePrintPreview = "filePrintPreview";
		public const String kFilePrint = "filePrint";
		/// <summary>
		/// Closing the application and closing a document use separate keys: "fileExit" here and
		/// "fileClose" among the additional constants.
		/// </summary>
		public const String kFileExit = "fileExit";
        #endregion
        // ----------------------------------------------------------------------
        // ----------------------------------------------------------------------
        #region Edit Menu Constants
        // ----------------------------------------------------------------------
        // ----------------------------------------------------------------------
       
		public const String kEdit						= "Edit";
		/// <summary>
		/// Undo and redo are separate keys with no shared parent constant.
		/// </summary>
		public const String kEditUndo					= "editUndo";
		public const String kEditRedo					= "editRedo";	
		public const String kEditCut					= "editCut";
		public const String kEditCopy					= "editCopy";
		/// <summary>
		/// Two other keys begin with "editPaste": kEditPasteToCurrentLayer and kEditPasteStyle.
		/// Only an exact comparison tells them apart from this one.
		/// </summary>
		public const String kEditPaste					= "editPaste";
		public const String kEditPasteToCurrentLayer	= "editPasteToCurrentLayer";
            public const String kEditDelete = "editDelete";
            public const String kEditDuplicate = "editDuplicate";
		/// <summary>
		/// Style copy and paste are distinct from kEditCopy and kEditPaste, though their values
		/// start with the same text.
		/// </summary>
		public const String kEditCopyStyle				= "editCopyStyle";
		public const String kEditPasteStyle				= "editPasteStyle";
            public const String kEditSelectAll = "editSelectAll";
            public const String kEditSelectNone = "editSelectNone";
		public const String kEditFind					= "editFind";
		/// <summary>
		/// Several more edit keys, such as kEditExplode and the clipping-mask pair, appear among
		/// the additional constants.
		/// </summary>
		public const String kEditSpelling				= "editSpelling";
        #endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        #region View Menu Constants
        // ----------------------------------------------------------------------
		// ----------------------------------------------------------------------

        public const String kView						= "View";
        /// <summary>
        /// This value uses the singular "Toolbar", while kViewToolbars uses the plural
        /// "viewToolbars". Neither value is a prefix of the other.
        /// </summary>
        public const String kViewCustomizeToolbar = "viewCustomizeToolbar";
        public const String kViewFullScreen = "viewFullScreen";
        #endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Text Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------

		public const String kText						= "Text";
		public const String kTextBigger					= "textBigger";		
		public const String kTextSmaller				= "textSmaller";
        /// <summary>
        /// "textBaseline" is the shared stem of kTextBaselineUseDefault, kTextBaselineSuperscript
        /// and kTextBaselineSubscript.
        /// </summary>
        public const String kTextBaseline = "textBaseline";
        #endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Arrange Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        public const String kArrange					= "Arrange";
		public const String kArrangeBringToFront		= "arrangeBringToFront";
		public const String kArrangeBringForward		= "arrangeBringForward";
		public const String kArrangeSendToBack			= "arrangeSendToBack";
		public const String kArrangeSendBack			= "arrangeSendBack";
		/// <summary>
		/// Declared in the Arrange region, but its value uses the "edit" stem, as does
		/// kEditUngroup. A region only groups source and does not affect the value.
		/// </summary>
		public const String kEditGroup					= "editGroup";
		public const String kEditUngroup				= "editUngroup";
		/// <summary>
		/// "arrangeAlign" heads eight longer keys in the additional region, from kArrangeAlignLeft
		/// to kArrangeAlignCenterHorizontallyOnPage.
		/// </summary>
		public const String kArrangeAlign				= "arrangeAlign";
		/// <summary>
		/// Likewise, "arrangeSpace" heads kArrangeSpaceHorizontally and kArrangeSpaceVertically.
		/// </summary>
		public const String kArrangeSpace				= "arrangeSpace";
		#endregion
        // ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Tools Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        public const String kTools						= "Tools";
		#endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Pages Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        public const String kPages						= "Pages";
		/// <summary>
		/// Further page commands, kPagesDuplicate and kPagesDelete, share this "pages" stem but are
		/// declared among the additional constants.
		/// </summary>
		public const String kPagesAdd					= "pagesAdd";					
		public const String kPagesPrevious				= "pagesPrevious";
		public const String kPagesNext					= "pagesNext";
		#endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Window Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
        public const String kWindow						= "Window";
		#endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Help Menu Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		public const String kHelp						= "Help";
		#endregion
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		#region Additional Constants
		// ----------------------------------------------------------------------
		// ----------------------------------------------------------------------
		public const String kFileDocumentSetup			= "fileDocumentSetup";
		/// <summary>
		/// Help commands are declared here rather than in the Help region, which holds only the
		/// menu key kHelp.
		/// </summary>
		public const String kHelpApplication			= "helpApplication";
		public const String kHelpAbout					= "helpAbout";
		public const String kArrangeAlignLeft			= "arrangeAlignLeft";
		public const String kArrangeAlignRight			= "arrangeAlignRight";
		public const String kArrangeAlignTop			= "arrangeAlignTop";
		public const String kArrangeAlignBottom			= "arrangeAlignBottom";
		public const String kArrangeAlignVertically		= "arrangeAlignVertically";
		public const String kArrangeAlignHorizontally	= "arrangeAlignHorizontally";
		public const String kArrangeAlignCenterVerticallyOnPage		= "arrangeAlignCenterVerticallyOnPage";
		public const String kArrangeAlignCenterHorizontallyOnPage	= "arrangeAlignCenterHorizontallyOnPage";
		public const String kArrangeSpaceHorizontally	= "arrangeSpaceHorizontally";
		public const String kArrangeSpaceVertically		= "arrangeSpaceVertically";
		/// <summary>
		/// This key is capitalized like the menu keys, unlike the camelCase command keys;
		/// kInspectorContext follows the same pattern.
		/// </summary>
		public const String kDocuments					= "Documents";
		public const String kFileOpenRecentList         = "fileOpenRecentList";
		public const String kViewRestoreDefaultLayout   = "viewRestoreDefaultLayout";
		public const String kWindowWindows              = "windowWindows";
        /// <summary>
        /// There are two snapping keys, this one and kArrangeSnapToObjects, and both share the stem
        /// "arrangeSnapTo".
        /// </summary>
        public const String kArrangeSnapToGrid = "arrangeSnapToGrid";
        public const String kWindowOpenNewWindow = "windowOpenNewWindow";
		public const String kFileSaveAsScrapbook		= "fileSaveAsScrapbook";
		public const String kFileSaveAsTemplate			= "fileSaveAsTemplate";
		/// <summary>
		/// These six zoom keys start with "viewZoom", which is also the full value of kViewZoom
		/// declared further down.
		/// </summary>
		public const String kViewZoomIn					= "viewZoomIn";
		public const String kViewZoomOut				= "viewZoomOut";
		public const String kViewZoomActualSize			= "viewZoomActualSize";
		public const String kViewZoomToFit				= "viewZoomToFit";
		public const String kViewZoomExtents			= "viewZoomExtents";
		public const String kViewZoomSelection			= "viewZoomSelection";
		public const String kPagesDuplicate				= "pagesDuplicate";
		public const String kPagesDelete				= "pagesDelete";
		public const String kToolsSelect				= "toolsSelect";
		/// <summary>
		/// Line tools nest under kToolsLines: "toolsLinesLine" and "toolsLinesFreehand" both extend
		/// "toolsLines".
		/// </summary>
		public const String kToolsLinesLine				= "toolsLinesLine";
		public const String kToolsLines  				= "toolsLines";
		public const String kToolsLinesFreehand			= "toolsLinesFreehand";
		/// <summary>
		/// Although declared apart from it, this key extends "toolsCircles", as kToolsCirclesCircle
		/// does further down.
		/// </summary>
		public const String kToolsCirclesEllipse		= "toolsCirclesEllipse";
		/// <summary>
		/// No other key extends "toolsPolygon", so it stands alone among the shape tools.
		/// </summary>
		public const String kToolsPolygon	    		= "toolsPolygon";
		public const String kToolsText					= "toolsText";
		public const String kToolsStyle					= "toolsStyle";
		public const String kInspectorContext           = "InspectorContext";
		public const String kWindowDefaultInspectorTray = "windowDefaultInspectorTray";
		public const String kEditLayoutPreferences		= "editLayoutPreferences";
		/// <summary>
		/// "toolsRectangles" is extended by four variants: Rectangle, Rounded, Lozenge and Bulged.
		/// </summary>
		public const String kToolsRectangles			= "toolsRectangles";
		/// <summary>
		/// "toolsArcs" is extended by RadiusAngle, ThreePoints, ChordBulge and Pie.
		/// </summary>
		public const String kToolsArcs					= "toolsArcs";
		public const String kFileNewFromTemplate		= "fileNewFromTemplate";
		public const String kToolsLabel					= "toolsLabel";
		public const String kFileExportPDF				= "fileExportPDF";
		public const String kArrangeSnapToObjects		= "arrangeSnapToObjects";
		public const String kToolsEraser				= "toolsEraser";
		public const String kViewShowGrid				= "viewShowGrid";
		/// <summary>
		/// The three warning-symbol keys share the stem "viewWarningSymbols", and no standalone
		/// constant holds that stem.
		/// </summary>
		public const String kViewWarningSymbolsClippedText = "viewWarningSymbolsClippedText";
		public const String kViewWarningSymbolsUnrenderedModels	= "viewWarningSymbolsUnrenderedModels";
		public const String kViewWarningSymbolsDisconnectedAnnotations = "viewWarningSymbolsDisconnectedAnnotations";
		public const String kViewGroupEditHideRestOfDocument = "viewGroupEditHideRestOfDocument";
		/// <summary>
		/// Two keys set the scope of model rendering: one ends in "OnPage", the other in
		/// "InDocument".
		/// </summary>
		public const String kViewRenderModelsOnPage		= "viewRenderModelsOnPage";
		public const String kViewRenderModelsInDocument	= "viewRenderModelsInDocument";
		public const String kViewDraftMode				= "viewDraftMode";
		public const String kFileClose					= "fileClose";
		public const String kToolsCircles				= "toolsCircles";
		public const String kToolsCirclesCircle			= "toolsCirclesCircle";
		public const String kToolsRectanglesRectangle	= "toolsRectanglesRectangle";
		public const String kToolsRectanglesRounded		= "toolsRectanglesRounded";
		public const String kToolsRectanglesLozenge		= "toolsRectanglesLozenge";
		public const String kToolsRectanglesBulged		= "toolsRectanglesBulged";
		public const String kToolsArcsRadiusAngle		= "toolsArcsRadiusAngle";
		public const String kToolsArcsThreePoints		= "toolsArcsThreePoints";
		public const String kToolsArcsChordBulge		= "toolsArcsChordBulge";
		public const String kToolsArcsPie				= "toolsArcsPie";
		/// <summary>
		/// Offset, table, split and join are flat "tools" keys, and no other key extends them.
		/// </summary>
		public const String kToolsOffset				= "toolsOffset";
		public const String kToolsTable					= "toolsTable";
		public const String kToolsSplit					= "toolsSplit";
		public const String kToolsJoin					= "toolsJoin";
		/// <summary>
		/// Bold, italic, underline and kTextStrikeThru are flat "text" keys without a shared parent
		/// constant.
		/// </summary>
		public const String kTextBold					= "textBold";
		public const String kTextItalic					= "textItalic";
		public const String kTextUnderline				= "textUnderline";
		public const String kTextBaselineUseDefault		= "textBaselineUseDefault";
		public const String kTextBaselineSuperscript	= "textBaselineSuperscript";
		public const String kTextBaselineSubscript		= "textBaselineSubscript";
		/// <summary>
		/// "arrangeFlip" is the stem of the top-to-bottom and left-to-right flip keys that follow.
		/// </summary>
		public const String kArrangeFlip				= "arrangeFlip";
		public const String kArrangeFlipTopToBottom		= "arrangeFlipTopToBottom";
		public const String kArrangeFlipLeftToRight		= "arrangeFlipLeftToRight";
		public const String kWindowNewInspectorTray		= "windowNewInspectorTray";
		/// <summary>
		/// Making and releasing a clipping mask use separate keys with the "edit" stem.
		/// </summary>
		public const String kEditMakeClippingMask		= "editMakeClippingMask";
		public const String kEditReleaseClippingMask	= "editReleaseClippingMask";
		/// <summary>
		/// "viewPan" stands alone, while "viewZoom" is the stem of the zoom-level keys declared
		/// earlier.
		/// </summary>
		public const String kViewPan					= "viewPan";
		public const String kViewZoom					= "viewZoom";
		public const String kArrangeCenter				= "arrangeCenter";
		public const String kHelpSendASuggestion		= "helpSendASuggestion";
		public const String kHelpCheckWebForUpdate		= "helpCheckWebForUpdate";
		public const String kEditMoveToCurrentLayer		= "editMoveToCurrentLayer";
		public const String kViewToolbars				= "viewToolbars";
		public const String kTextStrikeThru				= "textStrikeThru";
		/// <summary>
		/// "textSpacing" is the stem of the Single, OneAndAHalf, Double and Custom spacing keys
		/// below.
		/// </summary>
		public const String kTextSpacing				= "textSpacing";
		public const String kFileExportImages			= "fileExportImages";
		public const String kTextUnbounded				= "textUnbounded";
		/// <summary>
		/// kTextAlign and kTextAnchor are parents of the Left/Center/Right and Top/Center/Bottom
		/// keys below. Both groups contain a "Center" key, and the stem keeps them apart.
		/// </summary>
		public const String kTextAlign					= "textAlign";
		public const String kTextAnchor					= "textAnchor";
		public const String kFileUpdateDocument			= "fileUpdateDocument";
		/// <summary>
		/// "fileExport" begins both kFileExportPDF and kFileExportImages.
		/// </summary>
		public const String kFileExport					= "fileExport";
		public const String kHelpHelpCenter				= "helpHelpCenter";
		public const String kHelpWelcomeDialog			= "helpWelcomeDialog";
		public const String kFileMoreRecentFiles		= "fileMoreRecentFiles";
		public const String kEditExplode				= "editExplode";
		public const String kTextAlignLeft				= "textAlignLeft";
		public const String kTextAlignCenter			= "textAlignCenter";
		public const String kTextAlignRight				= "textAlignRight";	
		public const String kTextAnchorTop				= "textAnchorTop";
		public const String kTextAnchorCenter			= "textAnchorCenter";
		public const String kTextAnchorBottom			= "textAnchorBottom";		
		public const String kTextSpacingSingle			= "textSpacingSingle";
		public const String kTextSpacingOneAndAHalf		= "textSpacingOneAndAHalf";
		public const String kTextSpacingDouble			= "textSpacingDouble";
		public const String kTextSpacingCustom			= "textSpacingCustom";
		/// <summary>
		/// The linear and angular keys share the singular stem "toolsDimension", so the plural
		/// "toolsDimensions" is not a prefix of either.
		/// </summary>
		public const String kToolsDimensionLinear		= "toolsDimensionLinear";
		public const String kToolsDimensions			= "toolsDimensions";
		public const String kToolsDimensionAngular		= "toolsDimensionAngular";
		public const String kTextInsertAutoText			= "textInsertAutoText";
		public const String kTextCustomizeAutoText		= "textCustomizeAutoText";
		/// <summary>
		/// "userIcon" heads the four account keys that follow: UserInfo, ManageAccount, SignOut and
		/// SignIn.
		/// </summary>
		public const String kUserIcon					= "userIcon";
		public const String kUserIconUserInfo			= "userIconUserInfo";
		public const String kUserIconManageAccount		= "userIconManageAccount";
		public const String kUserIconSignOut			= "userIconSignOut";
		public const String kUserIconSignIn				= "userIconSignIn";
		/// <summary>
		/// "textFind" is also the start of "textFindInDocument".
		/// </summary>
		public const String kTextFind					= "textFind";
		public const String kTextFindInDocument			= "textFindInDocument";
		#endregion
    }
}
