/*
 * Holds one condition's saved state as plain properties, and turns lists of these into XML and
 * back with one shared XmlSerializer. DeserializeFromXML first passes the text through
 * FixOldXmlNetAnyAttribute, then deserializes it. SerializeToXML writes through a
 * Utf8StringWriter. QbConditions builds these objects with QbCondition.ExtractSavedCondition and
 * applies them with AssignSavedCondition, matching on Id.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace QueryBuilder.Common
{
    public class QbSavedCondition
    {
        #region Statics

        /// <summary>
        /// The serializer is built once for the collection type, and every DeserializeFromXML and
        /// SerializeToXML call shares it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(QbCollection<QbSavedCondition>));

        /// <summary>
        /// Deserializes an XML string to QbSelectedConditions list.
        /// </summary>
        /// <param name="xml">XML string</param>
        /// <returns>QbSelectedConditions list</returns>
        public static QbCollection<QbSavedCondition> DeserializeFromXML(string xml)
        {
            // Null or empty input gives null, not an empty list;
            // QbConditions.AssignSavedConditions accepts a null list and then only clears values.
            if (xml == null || xml.Length == 0)
                return null;
            // The rewrite must run before deserializing, because the serializer reads only the
            // element names that the rewrite produces.
            xml = FixOldXmlNetAnyAttribute(xml);
            QbCollection<QbSavedCondition> list = null;
            // Because the serializer is static, removing the handler before adding it keeps
            // exactly one handler attached, however many times this method runs.
            Serializer.UnknownElement -= Serializer_UnknownElement;
            Serializer.UnknownElement += Serializer_UnknownElement;
            using (TextReader reader = new StringReader(xml))
            {
                // Malformed XML makes Deserialize throw an InvalidOperationException, which
                // nothing here catches.
                list = (QbCollection<QbSavedCondition>)Serializer.Deserialize(reader);
            }
            return list;
        }
        /// <summary>
        /// The handler is empty, so unknown elements are passed over and nothing is recorded for
        /// them.
        /// </summary>
        static void Serializer_UnknownElement(object sender, XmlElementEventArgs e)
        {
        }

        /// <summary>
        /// Serializes an QbSelectedConditions list to XML.
        /// </summary>
        /// <param name="list">QbSelectedConditions list</param>
        /// <returns>XML string</returns>
        public static string SerializeToXML(QbCollection<QbSavedCondition> list)
        {
            string xml = null;
            // Using the UTF-8 writer makes the XML declaration say utf-8 rather than utf-16.
            var writer = new Utf8StringWriter();
            using (XmlWriter xwriter = XmlWriter.Create(writer))
            {
                Serializer.Serialize(xwriter, list);
                // Flushing first ensures that all buffered output is in the StringWriter before
                // ToString reads it.
                xwriter.Flush();
                xml = writer.ToString();
            }
            return xml;
        }

        /// <summary>
        /// This method ensures that QbSavedCondition XML's created 
        /// under older versions of the .NET Framework can also be
        /// deserialized under current .NET Framework versions. This does not guarantee that the XML 
        /// document can be serialized without errors (i.e. old xml cannot 
        /// be re-serialized under newer .NET Framework versions). 
        /// </summary>
        /// <param name="xml">XML string</param>
        private static string FixOldXmlNetAnyAttribute(string xml)
        {
            // Text that never contains QbSavedConditions is returned unchanged, so none of the
            // replacements below can touch it.
            if (!xml.Contains("QbSavedConditions"))
                return xml;
            StringBuilder sb = new StringBuilder(xml);
            // Each Replace acts on every occurrence anywhere in the text, both in tags and in
            // values. For example, any IsSelected becomes Id.
            sb.Replace("QbSavedConditions", "ArrayOfQbSavedCondition");
            sb.Replace("IsSelected", "Id");
            sb.Replace("<Version />", "");
            sb.Replace("Condition_Id", "");
            sb.Replace(" xmlns=\"http://tempuri.org/QbSelectedCondition.xsd\"", "");
            // From here on, the replacements edit an inline xs:schema block. Some drop element
            // declarations, such as Version, Value, Value2, Expression and the two
            // ExpressionTemplate elements. Others add minOccurs="0" or nillable="true" to
            // SortIndex, DataType, InputType, Operator and Options.
            sb.Replace("   <xs:element name=\"Version\" type=\"xs:string\" minOccurs=\"0\" />", "");
            sb.Replace("   <xs:element name=\"SortIndex\" type=\"xs:int\" minOccurs=\"0\" />", "   <xs:element name=\"SortIndex\" type=\"xs:int\" nillable=\"true\" minOccurs=\"0\" />");
            sb.Replace("DataType\" type=\"QbDataType\" />", "DataType\" type=\"QbDataType\" minOccurs=\"0\" />");
            sb.Replace("InputType\" type=\"QbInputType\" />", "InputType\" type=\"QbInputType\" minOccurs=\"0\" />");
            sb.Replace("Operator\" type=\"QbOperator\" />", "Operator\" type=\"QbOperator\" minOccurs=\"0\" />");
            sb.Replace("   <xs:element name=\"Value\" type=\"anyType\" nillable=\"true\" minOccurs=\"0\" />", "");
            sb.Replace("   <xs:element name=\"Value2\" minOccurs=\"0\">", "");
            // The concatenated pieces contain no line breaks, so this matches only when the source
            // has exactly these spaces with the closing tags run together on one line.
            sb.Replace("    <xs:complexType>" +
                        "        <xs:sequence>" +
                        "            <xs:element ref=\"xs:any\" minOccurs=\"0\" maxOccurs=\"unbounded\" />" +
                        "        </xs:sequence>" +
                        "    </xs:complexType>" +
                        "</xs:element>", "");
            sb.Replace("   <xs:element name=\"Expression\" type=\"xs:string\" minOccurs=\"0\" />", "");
            sb.Replace("   <xs:element name=\"ExpressionTemplate\" minOccurs=\"0\">", "");
            sb.Replace("     <xs:complexType>" +
                        "          <xs:sequence>" +
                        "              <xs:element ref=\"xs:any\" minOccurs=\"0\" maxOccurs=\"unbounded\" />" +
                        "          </xs:sequence>" +
                        "    </xs:complexType>" +
                        "</xs:element>", "");
            sb.Replace("   <xs:element name=\"ExpressionTemplate2\" minOccurs=\"0\">", string.Empty);
            sb.Replace("    <xs:complexType>" +
                        "        <xs:sequence>" +
                        "            <xs:element ref=\"xs:any\" minOccurs=\"0\" maxOccurs=\"unbounded\" />" +
                        "        </xs:sequence>" +
                        "    </xs:complexType>" +
                        "</xs:element>", "");
            // Options gains minOccurs="0", so the schema lets the element be left out.
            sb.Replace("   <xs:element name=\"Options\" type=\"QbOption\" />", "   <xs:element name=\"Options\" type=\"QbOption\"  minOccurs=\"0\" />");
            return sb.ToString();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Condition version (from start with 1.0.1)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string version;
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        /// <summary>
        /// QbConditions.AssignSavedConditions finds the target QbCondition by comparing this value
        /// with QbCondition.Id.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tableName;
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fieldName;
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool tableNamePrefix;
        public bool TableNamePrefix
        {
            get { return tableNamePrefix; }
            set { tableNamePrefix = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataType fieldType;
        public DataType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InputType inputType;
        public InputType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OperatorType operatorType;
        /// <summary>
        /// The property is named Operator while its backing field is operatorType, so the XML
        /// element is named Operator.
        /// </summary>
        public OperatorType Operator
        {
            get { return operatorType; }
            set { operatorType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object value;
        /// <summary>
        /// This property is typed object, so the serializer must tell from the runtime type how to
        /// write the value.
        /// </summary>
        public object Value
        {
            get { return value; }
            // Here "this." is required, because inside a setter "value" means the incoming
            // argument, which hides the field of the same name.
            set { this.value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object value2;
        public object Value2
        {
            get { return value2; }
            set { value2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expression;
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expressionTemplate;
        public string ExpressionTemplate
        {
            get { return expressionTemplate; }
            set { expressionTemplate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expressionTemplate2;
        public string ExpressionTemplate2
        {
            get { return expressionTemplate2; }
            set { expressionTemplate2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ConditionStatus status;
        /// <summary>
        /// This is a flags value, so it can hold combinations such as VisibleRequired (70).
        /// </summary>
        public ConditionStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? sortIndex;
        /// <summary>
        /// Null means no sort position is set; it is kept apart from 0, which is a real position.
        /// </summary>
        public int? SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SortOrderType? sortOrder;
        /// <summary>
        /// Null means no sort order was saved, which is distinct from SortOrderType.None (0).
        /// </summary>
        public SortOrderType? SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OptionType options;
        /// <summary>
        /// This is a flags value. For example, MultiInValues | Like is 1 + 4 = 5.
        /// </summary>
        public OptionType Options
        {
            get { return options; }
            set { options = value; }
        }

        #endregion
    }


}
