using System;

namespace layout
{
	public unsafe partial class FindTextForm
	{
		public FindTextForm(MainForm main_form, Document* document)
		{
			main_form_ = main_form;
			document_ = document;
			InitializeComponent();
		}

		/// <summary>
		/// Shows the main window's find window (a new one for the active document when form is
		/// null; none without a document) searching in the context.
		/// </summary>
		public static FindTextForm Start(MainForm mainForm, FindTextForm form, FindContext context)
		{
			if (form == null)
			{
				DocForm docForm = mainForm.GetActiveDocForm();
				if (docForm == null)
					return null;
				form = new FindTextForm(mainForm, docForm.GetDocument());
				form.Show(mainForm);
			}
			form.SetFindContext(context);
			form.Activate();
			return form;
		}

		private void ReleaseUnmanagedResources()
		{
			if (data_ != null)
			{
				Module1.DeleteBii(data_, 1u);
				data_ = null;
			}
		}

		/// <summary>Finds the search text in the context and shows the first match; an empty text finds nothing.</summary>
		private void Search()
		{
			ResetSearchResults();
			search_string_ = searchText.Text;
			if (search_string_.Length > 0 && document_ != null && findContextComboBox.SelectedIndex >= 0)
			{
				data_ = Module1.FindText(document_, (FindContext)findContextComboBox.SelectedIndex, search_string_, CaseSensitive(), MatchWholeWord(), IgnoreLockedEntities());
				ShowMatch();
			}
			GC.KeepAlive(this);
		}

		/// <summary>Selects the current match and tells its place among the matches.</summary>
		private void ShowMatch()
		{
			ulong count = Module1.BiiSize(data_);
			if (count == 0)
			{
				resultsText.Text = Module1.Localize("No matches");
				return;
			}
			current_index_ %= count;
			Module1.SelectFoundText(document_, Module1.GetFindTextDataAt(data_, current_index_));
			resultsText.Text = string.Format(Module1.Localize("{0} of {1}"), current_index_ + 1, count);
		}

		private void ResetSearchResults()
		{
			ReleaseUnmanagedResources();
			current_index_ = 0;
			search_string_ = null;
			resultsText.Text = "";
		}

		/// <summary>
		/// Searches again when the text changed since the last search (forward stays on its first
		/// match), then steps through the matches, wrapping at either end.
		/// </summary>
		private void Step(int delta)
		{
			bool fresh = data_ == null || search_string_ != searchText.Text;
			if (fresh)
				Search();
			if (data_ == null || Module1.BiiSize(data_) == 0)
				return;
			if (!fresh || delta < 0)
				current_index_ = (current_index_ + Module1.BiiSize(data_) + (ulong)(long)delta) % Module1.BiiSize(data_);
			ShowMatch();
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			Step(1);
		}

		private void PreviousButton_Click(object sender, EventArgs e)
		{
			Step(-1);
		}

		/// <summary>Replaces the current match (after a search when the text changed) and shows the next.</summary>
		private void ReplaceButton_Click(object sender, EventArgs e)
		{
			if (data_ == null || search_string_ != searchText.Text)
				Search();
			if (data_ == null || Module1.BiiSize(data_) == 0)
				return;
			Module1.ReplaceFoundText(document_, data_, current_index_, replaceText.Text);
			ShowMatch();
		}

		private void ReplaceAllButton_Click(object sender, EventArgs e)
		{
			Search();
			if (data_ == null)
				return;
			ulong count = Module1.BiiSize(data_);
			while (Module1.BiiSize(data_) > 0)
				Module1.ReplaceFoundText(document_, data_, 0, replaceText.Text);
			ResetSearchResults();
			resultsText.Text = string.Format(Module1.Localize("{0} replaced"), count);
		}
	}
}
