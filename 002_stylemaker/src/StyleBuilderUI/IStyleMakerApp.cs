/*
 * Declares everything the UI side asks of the application: ApplicationController, the dialogs and
 * SMTreeView all call through it. Collections are named by int ids, and stroke sets by their
 * stroke length. Several members take or return pointers, so the interface is unsafe and callers
 * need an unsafe context.
 */
namespace StyleBuilderUI
{
	/// <summary>
	/// What the main window, its panes and dialogs ask of the application (the UI manager).
	/// </summary>
	public unsafe interface IStyleMakerApp
	{
		void DoIdleTasks();
		void RefreshStylePreview();
		void* GetAppCursor(uint cursorID);
		object GetBindingDataSource();
		int GetNumImageCollections();
		void RemoveImageCollection(int collectionId);
		void DisassociateCollectionFromDocument(int collectionId);
		void NewDocumentFromCollection(int collectionId);
		bool CanDeleteSet(int strokeLength);
		void DeleteSet(int strokeLength);
		bool CanEraseStroke(int strokeLength, int strokeId);
		void EraseStroke(int strokeLength, int strokeId);
		void AddEntireCollectionToDocument(int collectionId);
		void AddStrokeSetToDocument(int strokeLength);
		void ChangeDocumentStrokeWidth(uint newWidth, bool scaleStrokes);
		/// <summary>
		/// Callers treat a value of 0 or below as unset: Preferences raises it to 1, and the
		/// template dialog keeps its own default.
		/// </summary>
		int GetNumberOfStrokesPerSet();
		void ChangeNumberOfStrokesPerSet(uint numStrokes);
		void CreateNewBlankDocument();
		bool GetDocumentIsDirtyState();
		string GetDocumentTitle();
		string GetDocumentFilename();
		void ResetDocumentDirtyState();
		void SaveStyleToFile(string filename);
		int GetCollectionImageCount(int collectionId);
		void SetCollectionTags(int collectionId, int tags);
		int GetCollectionTags(int collectionId);
		/// <summary>
		/// Out values through pointers; SMTreeView passes the addresses of stack locals that start
		/// as false.
		/// </summary>
		void GetCollectionInfo(int collectionId, bool* canRemove, bool* canModify);
		bool CanUndo();
		bool CanRedo();
		void Undo();
		void Redo();
		string UndoMenuText { get; }
		string RedoMenuText { get; }
		DocumentManager* DocMgr { get; }

		void ShutDown();
		void SaveApplicationConfiguration();
		void RestoreApplicationConfiguration();
		string GetSketchExeUpPath();
		bool NewDocumentFromStyleFile(string filename);
		bool OpenStyleAsCollection(string filename);
		bool NewDocumentFromTemplate(string filename);
		bool OpenTemplateAsCollection(string filename);
		bool OpenFolderAsCollection(string folder);
		/// <summary>
		/// DlgGenerateTemplate passes only a non-empty array of positive lengths and 1 to 20
		/// strokes per set.
		/// </summary>
		void GenerateTemplate(string filename, uint strokesPerSet, int[] strokeLengths);
		string GetCollectionName(int collectionId);
		/// <summary>
		/// The caller owns the returned bitmap; SMTreeView disposes it once the thumbnail is made.
		/// </summary>
		System.Drawing.Bitmap GetCollectionImage(int collectionId, int index);
		bool IsCollectionInUse(int collectionId);
		void OpenUrl(string topic);
	}

	/// <summary>
	/// How strokes that are added go into the style; kept as these values in saved settings.
	/// </summary>
	public enum AddStrokeActionId
	{
		/// <summary>
		/// The values are implicit, 0 to 5 in this order, so inserting or reordering members
		/// changes what saved settings mean.
		/// </summary>
		ADDSTROKE_APPLYSTROKEOPTIONS,
		ADDSTROKE_APPLYSTROKECOLOR,
		ADDSTROKE_APPLYFREEDRAW_NO_AA,
		ADDSTROKE_APPLYFREEDRAW_ANTIALIASED,
		ADDSTROKE_APPLYCOLLECTION,
		ADDSTROKE_APPLYSTROKELENGTH
	}
}
