// Stand-in for the vendor's Infragistics.Win.UIElementsCollection: small working replacement (the child elements of an element).
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>
	/// The child elements of a UI element, in drawing order.
	/// </summary>
	public class UIElementsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		/// <summary>Returns the number of elements.</summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>Returns the element at the index.</summary>
		public UIElement this[int index]
		{
			get { return (UIElement)this.list[index]; }
		}

		/// <summary>Adds an element.</summary>
		public void Add(UIElement element)
		{
			this.list.Add(element);
		}

		/// <summary>Removes an element.</summary>
		public void Remove(UIElement element)
		{
			this.list.Remove(element);
		}

		/// <summary>Returns true if the element is in the collection.</summary>
		public bool Contains(UIElement element)
		{
			return this.list.Contains(element);
		}

		/// <summary>Removes every element.</summary>
		public void Clear()
		{
			this.list.Clear();
		}

		/// <summary>Returns the elements as an array.</summary>
		public UIElement[] ToArray()
		{
			return (UIElement[])this.list.ToArray(typeof(UIElement));
		}

		/// <summary>Returns an enumerator over the elements.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
