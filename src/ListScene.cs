/*
 * Shows one category's reminder lists next to a detail panel for the selected list, and saves
 * every change through PublicFunctions.SaveFile. The constructor attaches button, tap and
 * double-tap handlers and installs item callbacks for both list panels. Each frame, OnUpdate
 * refreshes the progress display and copies the selected list's fields into the panel.
 * category.SelectedIndex is the shared state: ListSelected sets it; the item updaters, memo,
 * rename and sublist handlers read it; return and delete reset it to NONSELECT. Each edit that
 * adds or removes rows also adjusts the matching section's ItemCount.
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public partial class ListScene :Scene
	{
		public Category category;
		public CategoryScene scene;
		/// <summary>
		/// Holds the two function entries, add list and remove list, and is opened by
		/// FunctionButton.
		/// </summary>
		FunctionMenu functionMenu;
		//info
		string preText="dapsofiedhgioshagihgpoajds@pfikaspjfgoejgophjgiohasopgja@pdksg";
		/// <summary>
		/// Remembers the previous SwitchToggle call; the −1 start can never equal a valid list
		/// index, so the first call always writes.
		/// </summary>
		int preIndex=-1;
		bool preCheck=false;
		
		/// <summary>
		/// InitializeWidget must run first so that all widgets exist before any handler or callback
		/// is attached to them.
		/// </summary>
		public ListScene(CategoryScene scene, ref Category category):base()
		{
			InitializeWidget();
			this.category = category;
			this.scene = scene;
			
			functionMenu=new FunctionMenu(this, new FunctionItemSetting[] {
				new FunctionItemSetting(UIStringTable.Get(UIStringID.Func_AddList), ShowAddListDialog),
				new FunctionItemSetting(UIStringTable.Get(UIStringID.Func_RemoveList), ShowDeleteListDialog)
			});
			FunctionButton.ButtonAction += EnterFunctions;
			
			//info
			MemoContent.TextChanged += HandleMemoContentTextChanged;
			ReturnButton.ButtonAction += HandleReturnButtonButtonAction;
			DoubleTapGestureDetector d = new DoubleTapGestureDetector ();
			// A double tap anywhere on the reminder list opens the add-list dialog.
			d.DoubleTapDetected += (sender, e) => ShowAddListDialog (this);
			ReminderList.AddGestureDetector (d);
			TapGestureDetector titleTap=new TapGestureDetector();
			titleTap.TapDetected += HandleTapTapDetected;
			TitleLabel.AddGestureDetector(titleTap);
			TapGestureDetector showAllTextTap=new TapGestureDetector();
			showAllTextTap.TapDetected+=ShowAllText;
			ShowAllTextLabel.AddGestureDetector(showAllTextTap);

			// Replaces the ListItem.Creator set in InitializeWidget, so each row is built with a
			// reference to this scene.
			this.ReminderList.SetListItemCreator(ItemCreator);

			this.ReminderList.SetListItemUpdater(ItemUpdater);

			ListSectionCollection sections = new ListSectionCollection();
			// The header shows the name and count, e.g. a category "Work" with 3 lists gives
			// "Work(3)" and a 3-item section.
			sections.Add(new ListSection(category.Name + "(" + category.ReminderLists.Count + ")", category.ReminderLists.Count));
			this.ReminderList.Sections = sections;
			this.ReminderList.ShowSection = true;
			// Overrides the ScrollableVisible setting from InitializeWidget for this list.
			this.ReminderList.ScrollBarVisibility = ScrollBarVisibility.ScrollingVisible;
			SubListPanel.SetListItemCreator(SubItemCreator);
			SubListPanel.SetListItemUpdater(SubItemUpdater);
			ListSectionCollection subsections = new ListSectionCollection ();
			// Starts with zero rows; ListSelected sets the real count when a list is chosen.
			subsections.Add (new ListSection ("", 0));
			SubListPanel.Sections = subsections;
			SubListPanel.ScrollBarVisibility=ScrollBarVisibility.ScrollingVisible;
			TapGestureDetector addSubListTap=new TapGestureDetector();
			addSubListTap.TapDetected+=DiaAddSubList;
			AddSubListButton.AddGestureDetector(addSubListTap);
			// With the panel hidden and no selection, InputListContents returns early until
			// ListSelected picks a list.
			InfoPanel.Visible = false;
			category.SelectedIndex = Category.NONSELECT;
		}
		
		void ShowAllText(object sender, TapEventArgs e)
		{
			// Shows the title and full memo in an OK-only dialog, for memos longer than the text
			// box can show.
			MessageDialog diaShowInfo = new MessageDialog(MessageDialogStyle.Ok,TitleLabel.Text,MemoContent.Text);
			diaShowInfo.HideEffect = null;
			diaShowInfo.Show(null);
		}
		
		void HandleReturnButtonButtonAction(object sender, TouchEventArgs e)
		{
			// Selection and focus are cleared before switching scenes, so the category is left
			// with nothing selected or focused.
			category.SelectedIndex=Category.NONSELECT;
			category.AllOutFocused();
			PushTransition t=new PushTransition();
			t.MoveDirection=FourWayDirection.Right;
			// The category scene refreshes before the push transition, which slides to the right,
			// begins.
			scene.SceneChangeRenderUpdate();
			UISystem.SetScene(scene,t);
		}
		
		void DiaAddSubList(object sender, TapEventArgs e)
		{
			CommonInputDialog diaInput = new CommonInputDialog(UIStringTable.Get(UIStringID.Dia_AddSubList), false, "");
			diaInput.SetFunction(this,AddsubList);
			diaInput.Show();
		}
		
		void AddsubList(Scene scene,string text)
		{
			// Appends to the selected list's sublists, then adds one to section 0's ItemCount so
			// the panel shows the new row, then saves.
			ListScene listScene=(ListScene)scene;
			listScene.category.ReminderLists[listScene.category.SelectedIndex].SubLists.Add(new SubList(text));
			SubListPanel.Sections[0].ItemCount+=1;
			PublicFunctions.SaveFile(this.scene.categoryManager);
		}
		
		public void RemoveSubList(int index)
		{
			// Mirrors AddsubList: removes the sublist at index and lowers the row count by one to
			// match.
			category.ReminderLists[category.SelectedIndex].SubLists.RemoveAt(index);
			SubListPanel.Sections[0].ItemCount-=1;
			PublicFunctions.SaveFile(scene.categoryManager);
		}

		void HandleTapTapDetected(object sender, TapEventArgs e)
		{
			// The rename dialog is pre-filled with the selected list's current title.
			CommonInputDialog diaInput = new CommonInputDialog(UIStringTable.Get(UIStringID.Dia_Rename), false, category.ReminderLists[category.SelectedIndex].Title);
			diaInput.SetFunction(this,ListRename);
			diaInput.Show();
		}
		
		void ListRename(Scene targetScene, string text)
		{
			ListScene ls = (ListScene)targetScene;
			ReminderList list = ls.category.ReminderLists[ls.category.SelectedIndex];

			list.Title=text;
			// UpdateItems makes ItemUpdater run again, so the renamed row shows the new title.
			ls.ReminderList.UpdateItems();
			PublicFunctions.SaveFile(scene.categoryManager);
		}

		void HandleMemoContentTextChanged(object sender, TextChangedEventArgs e)
		{
			// Every text change copies the memo into the selected list and saves the whole
			// category file.
			category.ReminderLists[category.SelectedIndex].Memo= MemoContent.Text;
			PublicFunctions.SaveFile(scene.categoryManager);
		}
		public void SetMemo(string s)
		{
			MemoContent.Text = s;
		}

		ListItem ItemCreator()
		{
			return new ListItem(this);
		}

		void ItemUpdater(object item)
		{
			if (item as ListItem == null) { return; }

			ListItem listItem = (ListItem)item;

			// There is only one section, so a row's Index is used directly as the position in
			// ReminderLists.
			ReminderList list = category.ReminderLists[listItem.Index];
			listItem.SetSetting(list.Title, list.Completed);
			listItem.SetFocused(list.Focused);

		}
		
		SubListItem SubItemCreator()
		{
			return new SubListItem(this);
		}

		void SubItemUpdater(object item)
		{
			if (item as SubListItem == null) { return; }

			SubListItem listItem = (SubListItem)item;

			// Rows index into the sublists of the currently selected list.
			SubList list = category.ReminderLists[category.SelectedIndex].SubLists[listItem.Index];

			listItem.SetSetting(list.Title, list.Completed);
		}

		void EnterFunctions(object sender, TouchEventArgs e)
		{
			functionMenu.Show();
		}

		//func
		void ShowAddListDialog(Scene targetScene)
		{
			AddListDialog diaInput = new AddListDialog(UIStringTable.Get(UIStringID.Dia_AddList), false, this,AddList);
			diaInput.Show();
		}

		void AddList(ListScene targetScene, string name)
		{
			targetScene.category.ReminderLists.Add(new ReminderList(name));
			// UpdateSectionCount right after this rebuilds the sections with a fresh count and
			// header, e.g. "Work(4)" after adding a fourth list.
			this.ReminderList.Sections[0].ItemCount += 1;
			UpdateSectionCount();
			PublicFunctions.SaveFile(scene.categoryManager);
		}

		void ShowDeleteListDialog(Scene targetScene)
		{
			ListScene ls = (ListScene)targetScene;
			// No dialog is shown when nothing is selected or the category is empty.
			if (ls.category.SelectedIndex == Category.NONSELECT) return;
			if (ls.category.ReminderLists.Count < 1) return;
			string name = ""; 
			// Selected titles are concatenated, e.g. lists "A" and "B" give 「A」「B」 ahead of the
			// warning text.
			foreach (ReminderList list in ls.category.GetSelectedList()) {
				name = name + "「" + list.Title + "」";
			}

			string japaneseMessage = name + "を削除します。本当によろしいですか？";
			string englishMessage = name + " will Remove. OK?";
			string title = UIStringTable.UILanguage==UILanguage.Japanese ? "警告" : "Caution";
			string output = UIStringTable.UILanguage==UILanguage.Japanese ? japaneseMessage : englishMessage; 
			MessageDialog dialog = new MessageDialog(MessageDialogStyle.OkCancel, title, output);
			dialog.ButtonPressed += HandleDiaButtonPressed;
			dialog.Show();

		}

		void HandleDiaButtonPressed(object sender, MessageDialogButtonEventArgs e)
		{
			if(e.Result == MessageDialogResult.Ok){
				// Objects are collected before any removal because removing by index shifts later
				// entries: with Selects {1, 3}, removing index 1 first would move the old index 3
				// to 2.
				List<ReminderList> selects = new List<ReminderList>();
				foreach(int num in category.Selects){
					selects.Add(category.ReminderLists[num]);
				}
				
				foreach(ReminderList list in selects){
					category.ReminderLists.Remove(list);
					this.ReminderList.Sections[0].ItemCount -= 1;
				}
				
				// Clears the selection and hides the panel, since the selected list may have been
				// deleted.
				category.SelectedIndex = Category.NONSELECT;
				InfoPanel.Visible=false;
				UpdateSectionCount();
				ReminderList.UpdateItems();
				PublicFunctions.SaveFile(scene.categoryManager);
			}
		}

		void UpdateSectionCount()
		{
			ListSectionCollection sections = new ListSectionCollection ();
			sections.Add(new ListSection(category.Name + "(" + category.ReminderLists.Count + ")", category.ReminderLists.Count));
			this.ReminderList.Sections = sections;
		}

		protected override void OnUpdate(float elapsedTime)
		{
			InputListContents();
			
			// For example, 2 completed out of 5 lists shows "(2/5)".
			ProgressLabel.Text = "(" + category.GetCountCompleted () + "/" + category.ReminderLists.Count + ")";
			ProgressBar_1.Progress = category.Progress;

			base.OnUpdate(elapsedTime);
		}

		void InputListContents()
		{
			// An empty category always hides the panel, whatever was selected before.
			if (category.ReminderLists.Count == 0) { 
				InfoPanel.Visible = false;
				return;
			}
			if (category.SelectedIndex == Category.NONSELECT) {
				return; 
			}
			

			var list = category.ReminderLists[category.SelectedIndex];

			TitleLabel.Text = list.Title;
			RegistDate.Text = list.RegistDate.ToShortDateString();
			// An incomplete list shows an empty completed date.
			CompletedDate.Text = list.Completed ? list.CompletedDate.ToShortDateString() : "";

			if (preText != list.Memo) MemoContent.Text = list.Memo;

		}
		
		public void SwitchToggle(int index,bool check)
		{
			// Repeated calls with the same index and state do not save again, unless the list at
			// that index does not have that state yet.
			if(index==preIndex&&check==preCheck&&category.ReminderLists[index].Completed==check)return;
			// The index and state are stored before writing, so an identical next call is skipped
			// once the list already has that state.
			preIndex=index;
			preCheck=check;
			category.ReminderLists[index].Completed=check;
			PublicFunctions.SaveFile(scene.categoryManager);
		}
		
		public void ListSelected(int index)
		{
			// All lists lose focus first, so only the list at index ends up focused.
			category.AllOutFocused();
			
			// Reselecting the current list only refreshes its focus; the panel is not slid in
			// again.
			if(category.SelectedIndex==index){
				category.SelectedIndex = index;
				category.ReminderLists[index].Focused=true;
				ReminderList.UpdateItems();
			}
			else{
				category.ReminderLists[index].Focused=true;
				category.SelectedIndex = index;
				ReminderList.UpdateItems();
				// The sublist row count is set before the panel appears, so SubItemUpdater only
				// reads valid indices.
				SubListPanel.Sections[0].ItemCount=category.ReminderLists[category.SelectedIndex].SubLists.Count;
				InfoPanel.Visible=true;
				InfoPanel.PivotType=PivotType.TopRight;
				SlideInEffect infoslide = new SlideInEffect(InfoPanel, 300.0f, FourWayDirection.Left,SlideInEffectInterpolator.DecelerationBoth);
				// With the TopRight pivot, the panel's right edge lands at the framebuffer's right
				// edge; on a 960-wide framebuffer its left edge falls at 960 − 515 = 445.
				infoslide.EffectStopped+=(sender,e)=>InfoPanel.SetPosition(UISystem.FramebufferWidth,0);
				infoslide.Start();
			}
		}
		/// <summary>
		/// Public hook to redraw every row, re-running ItemUpdater.
		/// </summary>
		public void ItemUpdate()
		{
			ReminderList.UpdateItems();
		}
	}
}
