/*
 * Connects the Windows Forms UI to the native style engine reached through Module1. Native
 * application events are dispatched in DoIdleTasks to a proxy created in the constructor, which
 * forwards them to this manager, where ProcessEvent routes them by event id to refresh panes.
 * Controls are bound to a one-row DataTable built from BindingSchema.table. A change to any column
 * runs that entry's callback and then refreshes the preview, while BindingUpdateUI pushes engine
 * values back into the table without triggering callbacks. Document operations look up the current
 * native document through m_documentId, which is 0 until a document is created.
 */
using System;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using StyleBuilderUI;
using StyleMaker;

// -------------------------------------------------------------------
namespace style_maker
{
    // -------------------------------------------------------------------
    public partial class UIManager : IStyleMakerApp, IDisposable
    {
        /// <summary>
        /// Each entry becomes one column of the binding table: tag is the column name, type and
        /// defaultValue define the column, and func runs when that column changes.
        /// </summary>
        public class BindingSchema
        {
            public BindingSchema(string _tag, Type _type, object _val, BindingCallback _func)
            {
                tag = _tag;
                type = _type;
                defaultValue = _val;
                func = _func;
            }
            public string tag;
            public Type type;
            public object defaultValue;
            public BindingCallback func;

            /// <summary>
            /// Tags must be distinct, because a DataTable rejects a second column with the same
            /// name, but several tags may share one callback. StkFadeOutMin has a no-op callback
            /// and is written only by BindingUpdateUI.
            /// </summary>
            public static BindingSchema[] table =
                {
                    // multiple tags might point to same form CB to
                    // handle groups of related UI elements
                    new BindingSchema("StkDropOutLength", typeof(decimal), (decimal)0.0, new BindingCallback(CBUpdateDropOutLength)),
                    new BindingSchema("StkFadeOutFactor", typeof(decimal), (decimal)1.5, new BindingCallback(CBUpdateFadeOutFactor)),
                    new BindingSchema("StkColor", typeof(Color), Color.Black, new BindingCallback(CBUpdateStrokeColor)),
                    new BindingSchema("UseHalo", typeof(bool), false, new BindingCallback(CBUpdateUseHalo)),
                    new BindingSchema("HaloLength", typeof(int), 0, new BindingCallback(CBUpdateHaloLength)),
                    new BindingSchema("UseExtensions", typeof(bool), false, new BindingCallback(CBUpdateUseExtensions)),
                    new BindingSchema("ExtensionLength", typeof(int), 5, new BindingCallback(CBUpdateExtensionLength)),
                    new BindingSchema("AccentedProfiles", typeof(bool), false, new BindingCallback(CBUpdateAccentedProfiles)),
                    new BindingSchema("ProfileWidth", typeof(int), 3, new BindingCallback(CBUpdateProfileWidth)),
                    new BindingSchema("DepthCueing", typeof(bool), false, new BindingCallback(CBUpdateDepthCueing)),
                    new BindingSchema("DepthCueLevels", typeof(int), 3, new BindingCallback(CBUpdateDepthCueLevels)),
                    new BindingSchema("StkWidthTxt", typeof(string), "16", new BindingCallback(CBUpdateStrokeWidthTxt)),
                    new BindingSchema("StyleName", typeof(string), "--", new BindingCallback(CBUpdateStyleName)),
                    new BindingSchema("StkFadeOutMin", typeof(decimal), (decimal)1.0, new BindingCallback(CBUpdateNoOp))
                };
        }

        // application event ids
        private const int EVENT_NEW_STYLE_DOCUMENT = 100;
        /// <summary>
        /// ProcessEvent compares these ids with the first int of each native event. The 5xx
        /// collection events also carry a collection id, read as the int at byte offset 8.
        /// </summary>
        private const int EVENT_UPDATE_STROKE_USAGE = 101;
        private const int EVENT_UPDATE_STROKE_SETS = 102;
        private const int EVENT_UPDATE_STYLE_PARAMETERS = 103;
        private const int EVENT_UPDATE_STYLE_NAME = 104;
        private const int EVENT_ADD_STROKE_COLLECTION = 500;
        private const int EVENT_REMOVE_COLLECTION = 501;
        private const int EVENT_REFRESH_IMAGE_COLLECTION_UI = 502;

        public static bool IsInEvaluationMode()
        {
			return Module1.ny();
        }

        /// <summary>
        /// A 16-byte native block is allocated and initialized as a proxy pointing back at this
        /// object. If initialization throws, the block is freed and the exception is rethrown. A
        /// failed allocation leaves pProxy null, and that null is what gets registered as the event
        /// receiver.
        /// </summary>
        public unsafe UIManager( StyleMakerForm owner, StylePreviewPane previewPane )
        {
			Debug.Assert(owner != null);
            m_owner = owner;
            m_previewPane = previewPane;
			UIManagerProxy* app_evt_txfr = (UIManagerProxy*)Module1.@new(16u ); /// proxy forwards application events to this manager
			UIManagerProxy* pProxy;
			try
			{
				pProxy = (app_evt_txfr != null) ? Module1.SMProxy_Init(app_evt_txfr, this) : null;
			}
			catch
			{
				Module1.delete((void*)app_evt_txfr);
				throw;
			}
			Module1.SMApp_SetEventReceiver(Module1.SMApp_Get(), (global::EventHandler*)pProxy, true);
		  
            m_updatingUI = false;
            BuildBindingSchema();
			// 0 means no document yet, so CreateNewBlankDocument skips releasing when it sees this
			// value.
			m_documentId = 0;
		}

		// -------------------------------------------------------------------
		#region IStyleMakerApp functions
		// -------------------------------------------------------------------
		public virtual unsafe void DoIdleTasks()
        {
			// Each idle call dispatches the events the native application has queued to the
			// receiver registered in the constructor.
			Module1.SMApp_DispatchEvents(Module1.SMApp_Get());
        }

        public virtual void RefreshStylePreview()
        {
            UpdateStylePreview();
        }

        public virtual unsafe void* GetAppCursor(UInt32 cursorID)
        {
			return Module1.SMApp_GetCursor(cursorID);
        }

        public virtual Object GetBindingDataSource()
        {
            return m_bindingMediator;
        }

        public virtual unsafe int GetNumImageCollections()
        {
			// Collection calls go through the application's collection manager and use collection
			// ids, independent of the current document.
			return Module1.SMCollection_GetCount(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()));
        }

        public virtual unsafe void RemoveImageCollection(int collectionId)
        {
			Module1.SMCollection_Remove(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
        }

        public virtual unsafe void DisassociateCollectionFromDocument(int collectionId)
        {
			Module1.SMCollection_Disassociate(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
        }
        /// <summary>
        /// Releases the current document, then replaces m_documentId with the id of a document
        /// built from the collection.
        /// </summary>
        public virtual unsafe void NewDocumentFromCollection(int collectionId)
        {
			Module1.SMApp_ReleaseDocument(Module1.SMApp_Get(), m_documentId);
            m_documentId = Module1.SMApp_NewDocumentFromCollection(Module1.SMApp_Get(), collectionId);
        }
        public virtual unsafe bool CanDeleteSet(int strokeLength)
        {
            // strokeLength plays no part here. The answer is true only while the document has two
            // or more sets, so this check never allows removing the last set.
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			return Module1.SMDocument_GetSetCount(pDocMgr) > 1;
        }

        public virtual unsafe void DeleteSet(int strokeLength)
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_DeleteSet(pDocMgr, strokeLength);
        }

        public virtual unsafe bool CanEraseStroke(int strokeLength, int strokeId)
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
            return Module1.SMDocument_CanEraseStroke( pDocMgr, strokeLength, strokeId);
        }

        public virtual unsafe void EraseStroke(int strokeLength, int strokeId)
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_EraseStroke( pDocMgr, strokeLength, strokeId);
        }

        public virtual unsafe void AddEntireCollectionToDocument(int collectionId)
        {
            /// regardless of AddStrokeMode, just adds the whole collection to the document
			Module1.SMApp_AddCollectionToDocument(Module1.SMApp_Get(), collectionId, m_documentId);
        }

        public virtual unsafe void AddStrokeSetToDocument(int strokeLength)
        {
            /// regardless of AddStrokeMode, just adds the whole set
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_AddSet( pDocMgr, strokeLength);
        }

        public virtual unsafe void ChangeDocumentStrokeWidth(UInt32 newWidth, bool scaleStrokes)
        {
            AdjustStrokeWidthMode mode = (scaleStrokes == true) ? AdjustStrokeWidthMode.ASWM_ScaleExisting : AdjustStrokeWidthMode.ASWM_ChangeOnlyNew;
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_SetStrokeWidth( pDocMgr, newWidth, mode);
        }

        public virtual unsafe int GetNumberOfStrokesPerSet()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			// The stroke count of set index 0 is returned as the per-set count. With no sets the
			// answer is 0, and no set is read.
			if( Module1.SMDocument_GetSetCount(pDocMgr) > 0)
            {
                pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
				Debug.Assert(null != pDocMgr);
				return (int)Module1.SMDocument_GetStrokeCount( pDocMgr, 0);
            }
            return 0;
        }

        public virtual unsafe void ChangeNumberOfStrokesPerSet(UInt32 numStrokes)
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_SetStrokesPerSet( pDocMgr, numStrokes);
        }

        public virtual unsafe void CreateNewBlankDocument()
        {
			// Id 0 means no document yet, so nothing is released on the first call.
			if (m_documentId != 0)
				Module1.SMApp_ReleaseDocument(Module1.SMApp_Get(), m_documentId);
			m_documentId = Module1.SMApp_NewDocument(Module1.SMApp_Get());
        }

        public virtual unsafe bool GetDocumentIsDirtyState()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			// Dirty state and title are queried with the int at the start of the document manager,
			// not with the pointer itself.
			return Module1.SMDocument_IsDirty(*(int*)pDocMgr);
        }

        public virtual unsafe string GetDocumentTitle()
        {
            DocumentManager* docMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != docMgr);
			// new String(char*) copies characters up to the first null, so the returned string
			// does not depend on the native buffer afterwards.
			byte* title = (byte*)Module1.SMDocument_GetTitle(*(int*)docMgr);
			return (new String(WideStringChars(title)));
        }

        public virtual unsafe string GetDocumentFilename()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			byte* pStr = (byte*)Module1.SMDocument_GetFileName(pDocMgr);
			return (new String(WideStringChars(pStr)));
        }

        public virtual unsafe void ResetDocumentDirtyState()
        {
            DocumentManager* docMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != docMgr);
			Module1.SMDocument_ResetDirty(docMgr);
        }

        /// <summary>
        /// Without a preview pane the call does nothing and no file is written.
        /// </summary>
        public virtual void SaveStyleToFile(string filename)
        {
            if (m_previewPane != null)
				m_previewPane.SaveStyleToFile(filename);
        }

        public virtual unsafe int GetCollectionImageCount(int collectionId)
        {
            ImageCollection* pColn = Module1.SMCollection_Find(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
            // An unknown collection id gives a count of 0 rather than an error.
            return (pColn != null) ? (int)Module1.SMCollection_GetImageCount(pColn) : 0;
        }

        public virtual unsafe void SetCollectionTags(int collectionId, int tags)
        {
			Module1.SMCollection_SetTags(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId, tags);
        }

        public virtual unsafe int GetCollectionTags(int collectionId)
        {
			return Module1.SMCollection_GetTags(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
        }

        public virtual unsafe void GetCollectionInfo(int collectionId, bool* canRemove, bool* canModify)
        {
			Module1.SMCollection_GetInfo(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId, canModify, canRemove);
        }

        public virtual unsafe bool CanUndo()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			return Module1.SMDocument_CanUndo(pDocMgr);
        }

        public virtual unsafe bool CanRedo()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			return Module1.SMDocument_CanRedo(pDocMgr);
        }

        public virtual unsafe void Undo()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_Undo(pDocMgr);
        }

        public virtual unsafe void Redo()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			Module1.SMDocument_Redo(pDocMgr);
        }

        public virtual unsafe string UndoMenuText
        {
            get
            {
                DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
				Debug.Assert(null != pDocMgr);
				// The undo name comes from the int at byte offset 8 of the document manager and is
				// placed into the localized "Undo {0}" template. RedoMenuText does the same for
				// redo.
				byte* opName = (byte*)Module1.SMDocument_GetUndoName(*(int*)((byte*)pDocMgr + 8));
				return String.Format( Module1.gm("Undo {0}"), new String(WideStringChars(opName)));
            }
        }

        public virtual unsafe string RedoMenuText
        {
            get
            {
                DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
				Debug.Assert(null != pDocMgr);
				byte* opName = (byte*)Module1.SMDocument_GetRedoName(*(int*)((byte*)pDocMgr + 8));
				return String.Format(Module1.gm("Redo {0}"), new String(WideStringChars(opName)));
			}
        }
		#endregion

		/// characters of a native wide string: short text lives in its inline buffer, longer text on the heap
		private static unsafe char* WideStringChars(byte* nativeString)
		{
			// Either way the result points into native memory and is valid only while that string
			// is alive, so callers copy it into a managed String at once.
			if (*(uint*)(nativeString + 24) >= 8u)
				return *(char**)(nativeString + 4);
			return (char*)(nativeString + 4);
		}

		public unsafe void ProcessEvent(SMEvent* @event, bool* handled)
		{
			// The event id is the first int of the event. Ids not listed leave *handled as the
			// caller set it.
			switch (*(int*)@event)
			{
			case EVENT_NEW_STYLE_DOCUMENT:
				OnNewStyleDocument();
				*handled = true;
				break;
			case EVENT_UPDATE_STROKE_USAGE:
				OnUpdateStrokeUsage();
				*handled = true;
				break;
			case EVENT_UPDATE_STROKE_SETS:
				OnUpdateStrokeSets();
				*handled = true;
				break;
			case EVENT_UPDATE_STYLE_PARAMETERS:
				OnUpdateStyleParameters();
				*handled = true;
				break;
			case EVENT_UPDATE_STYLE_NAME:
				RefreshUIStyleName();
				*handled = true;
				break;
			case EVENT_ADD_STROKE_COLLECTION:
				OnAddStrokeCollection(*(int*)((byte*)@event + 8));
				*handled = true;
				break;
			case EVENT_REMOVE_COLLECTION:
				// Handled inline with the same call that OnRemoveCollection makes.
				m_owner.CollectionView.RemoveCollectionUI(*(int*)((byte*)@event + 8));
				*handled = true;
				break;
			case EVENT_REFRESH_IMAGE_COLLECTION_UI:
				OnRefreshImageCollectionUI(*(int*)((byte*)@event + 8));
				*handled = true;
				break;
			}
		}

		/// <summary>
		/// Debug.Assert is compiled out of release builds, so there this can return null when
		/// m_documentId names no document.
		/// </summary>
		public unsafe DocumentManager* DocMgr
		{
			get
			{
				DocumentManager* docMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
				Debug.Assert(null != docMgr);
				return docMgr;
			}
		}

		public DataTable BindingMediator
		{
			get
			{
				return m_bindingMediator;
			}
		}
        // ---------------------------------------------------------------
        // "callback" methods for UI controls
        // ---------------------------------------------------------------
        public static void CBUpdateNoOp(Object sender, Object val, String tag)
        {
            /// empty, just so we have something to point to
        }
        /// <summary>
        /// StkWidthTxt changes run no work of their own, but BindingValueChanged still refreshes
        /// the preview after calling this.
        /// </summary>
        public static void CBUpdateStrokeWidthTxt(Object sender, Object val, String tag)
        {
            /// empty, just so we have something to point to
        }
        /// ---------------------------------------------------------------
        protected void BuildBindingSchema()
        {
            // Creates one column per schema entry, then a single row filled from the column
            // defaults; all other code reads and writes Rows[0]. The ColumnChanged handler is
            // attached last, so only edits made after construction reach BindingValueChanged.
            m_bindingMediator = new DataTable();
            foreach (UIManager.BindingSchema schemaEntry in BindingSchema.table)
            {
                System.Data.DataColumn column = new System.Data.DataColumn(schemaEntry.tag, schemaEntry.type);
                column.DefaultValue = schemaEntry.defaultValue;
                m_bindingMediator.Columns.Add(column);
            }

            System.Data.DataRow newRow = m_bindingMediator.NewRow();
            m_bindingMediator.Rows.Add(newRow);
            m_bindingMediator.ColumnChanged += new DataColumnChangeEventHandler(BindingValueChanged);
        }
        /// ---------------------------------------------------------------
        protected unsafe void BindingValueChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Writes made by BindingUpdateUI set m_updatingUI, so they return here and are not
            // echoed back into the engine.
            if (m_updatingUI)
                return;
			DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			// Release builds skip the assert, so a missing document is handled by returning
			// without calling any callback.
			if (pDocMgr == null)
                return;

            // ColumnChanged fires after the value is stored, so the row already holds the new
            // value.
            object val = m_bindingMediator.Rows[0][e.Column.ColumnName];
            // This is a linear search by tag: the first matching entry's callback runs, then the
            // preview is refreshed once.
            for (int i = 0; i < BindingSchema.table.Length; ++i)
            {
                if (e.Column.ColumnName.CompareTo(BindingSchema.table[i].tag) == 0)
                {
                    BindingSchema.table[i].func(this, val, BindingSchema.table[i].tag);
                    UpdateStylePreview();
                    break;
                }
            }
        }
        protected void BindingUpdateUI(string tag, object value, bool commit)
        {
            // The flag covers every write below, including the StkFadeOutMin writes around the
            // main value, so BindingValueChanged ignores all of them.
            m_updatingUI = true;
            m_bindingMediator.Rows[0]["StkFadeOutMin"] = (decimal)0.0;
            m_bindingMediator.Rows[0][tag] = value;
            // AcceptChanges marks the row unchanged, so a committed engine-driven update leaves no
            // pending edits.
            if (commit)
                m_bindingMediator.AcceptChanges();
            m_bindingMediator.Rows[0]["StkFadeOutMin"] = (decimal)1.0;
            m_updatingUI = false;
        }

        /// <summary>
        /// Runs the same refreshes as RefreshStyleParametersUIInfo, then redraws the preview;
        /// stroke sets are not rebuilt.
        /// </summary>
        protected void OnUpdateStyleParameters()
        {
            RefreshUIBasicStrokeInfo();
            RefreshUIStrokeHaloInfo();
            RefreshUIStrokeExtensionInfo();
            RefreshUIStrokeDepthCueInfo();
            RefreshUIColorInfo();
            RefreshUIStyleName();
            UpdateStylePreview();
        }

        protected void OnRemoveCollection(int collectionId)
        {
            m_owner.CollectionView.RemoveCollectionUI(collectionId);
        }

        protected unsafe void OnRefreshImageCollectionUI(int collectionId)
        {
			m_owner.CollectionView.RefreshCollectionUI(collectionId);
        }

        protected void RefreshAllUIStrokeInfo()
        {
            RefreshUIBasicStrokeInfo();
            RefreshUIStrokeHaloInfo();
            RefreshUIStrokeExtensionInfo();
            RefreshUIStrokeDepthCueInfo();
            RefreshUIColorInfo();
            RefreshUIStyleName();

            /// block updates until all items are there
            m_owner.StyleDesignPane.BeginUpdateStrokeSets();
            // Stroke sets are rebuilt only on this path; RefreshStyleParametersUIInfo and
            // OnUpdateStyleParameters leave them alone.
            RefreshStrokeSets();
            m_owner.StyleDesignPane.EndUpdateStrokeSets();
        }

        // can get more specific, do not need to rebuild stroke sets always
        protected void RefreshStyleParametersUIInfo()
        {
            RefreshUIBasicStrokeInfo();
            RefreshUIStrokeHaloInfo();
            RefreshUIStrokeExtensionInfo();
            RefreshUIStrokeDepthCueInfo();
            RefreshUIColorInfo();
            RefreshUIStyleName();
        }
		

		protected unsafe void RefreshUIColorInfo()
        {
            DocumentManager* pDocMgr = Module1.SMApp_GetDocument(Module1.SMApp_Get(), m_documentId);
			Debug.Assert(null != pDocMgr);
			// The native color holds red in the low byte, then green, then blue: 0x00336699 gives
			// red 0x99, green 0x66 and blue 0x33. FromArgb with three values sets alpha to 255.
			uint col = Module1.SMStyle_GetColor(pDocMgr);
            Color clr = Color.FromArgb( (int)(col & 0xFF), (int)((col >> 8) & 0xFF), (int)((col >> 16) & 0xFF));
            BindingUpdateUI("StkColor", clr, true);
        }

        protected static AddStrokeMode UIActionIdToAddStrokeMode(AddStrokeActionId actionId)
        {
            // once again, because user might restart App, serialize thru const vals
            switch (actionId)
            {
                case AddStrokeActionId.ADDSTROKE_APPLYSTROKEOPTIONS: return AddStrokeMode.ASM_SELECTEDOPTIONS;
                case AddStrokeActionId.ADDSTROKE_APPLYSTROKECOLOR: return AddStrokeMode.ASM_COLOR;
                case AddStrokeActionId.ADDSTROKE_APPLYFREEDRAW_NO_AA: return AddStrokeMode.ASM_FREEDRAW_NOANTIALIAS;
                case AddStrokeActionId.ADDSTROKE_APPLYFREEDRAW_ANTIALIASED: return AddStrokeMode.ASM_FREEDRAW_ANTIALIASED;
                case AddStrokeActionId.ADDSTROKE_APPLYCOLLECTION: return AddStrokeMode.ASM_COLLECTIONS;
                case AddStrokeActionId.ADDSTROKE_APPLYSTROKELENGTH: return AddStrokeMode.ASM_STROKELENGTH;
                // In release builds an unknown id maps to the selected-options mode without any
                // notice.
                default: Debug.Assert(false); return AddStrokeMode.ASM_SELECTEDOPTIONS;
            }
        }

        /// <summary>
        /// BindingValueChanged calls these with the UIManager as sender, the column's new value,
        /// and the column name as tag.
        /// </summary>
        public delegate void BindingCallback(Object sender, Object val, String tag);


		protected StyleBuilderUI.StylePreviewPane m_previewPane;
        protected StyleMakerForm m_owner;
        protected DataTable m_bindingMediator;
        protected bool m_updatingUI;
		protected static unsafe Localizer* s_localizer;
		/// <summary>
		/// Id of the native document used by all document calls. It stays 0 until
		/// CreateNewBlankDocument or NewDocumentFromCollection assigns one.
		/// </summary>
		protected int m_documentId;

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			/// no resources of its own to release
        }

		/// Free any managed and unmanaged resources.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
