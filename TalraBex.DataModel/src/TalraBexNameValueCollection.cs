using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TalraBex.DataModel
{
	/// <summary>
	/// A NameValueCollection that the project file can hold (custom item names, the Outlook entry
	/// ids per user). In XML each value is an Item element with Name and Value attributes, read
	/// back with Add, so a name with several values keeps them all.
	/// </summary>
	[Serializable]
	public class TalraBexNameValueCollection : NameValueCollection, IXmlSerializable
	{
		private const string ItemElement = "Item";
		private const string NameAttribute = "Name";
		private const string ValueAttribute = "Value";

		#region Constructors
		public TalraBexNameValueCollection()
		{ }

		protected TalraBexNameValueCollection(SerializationInfo xiInfo, StreamingContext xiContext) : base(xiInfo, xiContext)
		{ }
		#endregion

		#region Public Methods
		/// <summary>
		/// True when the name is in the collection, whatever its value.
		/// </summary>
		public bool ContainsKey(string xiName)
		{
			return BaseGet(xiName) != null;
		}
		#endregion

		#region IXmlSerializable Members
		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		void IXmlSerializable.ReadXml(XmlReader xiReader)
		{
			bool lEmpty = xiReader.IsEmptyElement;
			xiReader.ReadStartElement();
			if (!lEmpty)
			{
				while (xiReader.MoveToContent() == XmlNodeType.Element)
				{
					if (xiReader.LocalName == ItemElement)
					{
						Add(xiReader.GetAttribute(NameAttribute), xiReader.GetAttribute(ValueAttribute));
					}
					xiReader.Skip();
				}
				xiReader.ReadEndElement();
			}
		}

		void IXmlSerializable.WriteXml(XmlWriter xiWriter)
		{
			for (int i = 0; i < Count; i++)
			{
				string[] lValues = GetValues(i);
				// A name that holds no value is written without a Value attribute.
				if (lValues == null)
				{
					lValues = new string[] { null };
				}
				foreach (string lValue in lValues)
				{
					xiWriter.WriteStartElement(ItemElement);
					if (GetKey(i) != null)
					{
						xiWriter.WriteAttributeString(NameAttribute, GetKey(i));
					}
					if (lValue != null)
					{
						xiWriter.WriteAttributeString(ValueAttribute, lValue);
					}
					xiWriter.WriteEndElement();
				}
			}
		}
		#endregion
	}
}
