/*
 * Keeps a serializable list of Category items for a CategoryScene. It caps the list at MAX_ITEMS,
 * showing a caution dialog instead of adding past the cap, and can reorder the list by each item's
 * OrderedIndex.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	/// <summary>
	/// Only Items is a DataMember, so the list is serialized and the scene reference is not.
	/// </summary>
	[KnownType(typeof(Category))]
	[DataContract]
	public class CategoryManager
	{
		private CategoryScene targetScene;
		public static readonly int MAX_ITEMS = 60;
		
		[DataMember]
		public List<Category> Items = new List<Category>();
		
		public CategoryManager (CategoryScene scene)
		{
			targetScene = scene;
		}
		
		public void AddCategory (Category item)
		{
			// With 60 items already stored, 61 > 60 shows the dialog and the item is dropped.
			if (Items.Count + 1 > MAX_ITEMS) {
				new MessageDialog (MessageDialogStyle.Ok, UIStringTable.Get (UIStringID.Dia_Caution), UIStringTable.Get (UIStringID.Dia_MaxItemsMessage)) {
					HideEffect = null,
				} .Show (null);
			} else {
				System.Console.WriteLine ("CategoryManager:addItem");
				Items.Add (item);
			}
		}

		public void OrderedSorting ()
		{
			// Sorts ascending by OrderedIndex: for indexes 5 and 2 the comparer returns 3, so the
			// item with index 2 comes first.
			Items.Sort ((a, b) => a.OrderedIndex - b.OrderedIndex);
		}
}
}
