/*
 * Shapes the Series table, makes it produce SeriesRow objects and reports row changes in typed
 * form. InitClass builds the four columns with their key, uniqueness and length rules.
 * NewSeriesRow and NewRowFromBuilder make the table create SeriesRow instances. Each of the four
 * row-event overrides runs the base handling first and then, when gt, gs, gv or gu is set, calls
 * it with a SeriesRowChangeEvent. GetTypedTableSchema describes the table for XML schema export
 * and adds DataSet1's schema to the caller's set unless an identical copy is already there.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    using System.Xml.Schema;
    
    
    public partial class DataSet1 : DataSet {
                /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SeriesDataTable : TypedTableBase<SeriesRow> {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Columns are added in the order Ser_Id, Name, Image, About, which gives them
                // ordinals 0 to 3 in Columns.
                this.columnSer_Id = new DataColumn("Ser_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSer_Id);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnImage = new DataColumn("Image", typeof(global::System.Byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnAbout = new DataColumn("About", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAbout);
                // The true flag makes this unique constraint on Ser_Id the table's primary key, so
                // lookups by key use Ser_Id.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnSer_Id}, true));
                // Name must also be unique but is not the primary key. Adding a second row with an
                // existing Name throws a ConstraintException.
                this.Constraints.Add(new UniqueConstraint("Constraint2", new DataColumn[] {
                                this.columnName}, false));
                this.columnSer_Id.AutoIncrement = true;
                // With both seed and step at -1, rows added locally get Ser_Id -1, -2, -3 and so
                // on. These values never equal any zero or positive key loaded into the table.
                this.columnSer_Id.AutoIncrementSeed = -1;
                this.columnSer_Id.AutoIncrementStep = -1;
                this.columnSer_Id.AllowDBNull = false;
                this.columnSer_Id.Unique = true;
                this.columnName.Unique = true;
                // Assigning a Name longer than 255 characters is rejected by the column. The same
                // length rule applies to About with its own limit.
                this.columnName.MaxLength = 255;
                this.columnAbout.MaxLength = 536870910;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRow NewSeriesRow() {
                // NewRow returns a detached row that follows the table's schema. It joins the
                // table only once it is passed to Rows.Add.
                return ((SeriesRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // NewRow calls this override, which is why every row the table creates is a
                // SeriesRow and the casts in the event overrides succeed.
                return new SeriesRow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                // The table uses this type when it builds row arrays, so arrays of its rows can be
                // cast to SeriesRow[].
                return typeof(SeriesRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base call runs first so the standard RowChanged handlers fire before the
                // typed notification. The row is cast to SeriesRow, which holds because
                // NewRowFromBuilder creates every row.
                base.OnRowChanged(e);
                if ((this.gt != null)) {
                    this.gt(this, new SeriesRowChangeEvent(((SeriesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // This runs before the change is committed, with the base handling done first,
                // just as in OnRowChanged.
                base.OnRowChanging(e);
                if ((this.gs != null)) {
                    this.gs(this, new SeriesRowChangeEvent(((SeriesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.gv != null)) {
                    this.gv(this, new SeriesRowChangeEvent(((SeriesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.gu != null)) {
                    this.gu(this, new SeriesRowChangeEvent(((SeriesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSeriesRow(SeriesRow row) {
                // Rows.Remove takes the row out of the table entirely. Unlike calling Delete on
                // the row, it leaves no Deleted row for a later update to act on.
                this.Rows.Remove(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                // This fresh instance is used only to read its Namespace and its serializable
                // schema.
                DataSet1 ds = new DataSet1();
                XmlSchemaAny any1 = new XmlSchemaAny();
                // The first element wildcard accepts any number of elements, including none, from
                // the XML Schema namespace, validated laxly.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                // The second wildcard takes one element from the diffgram namespace: MinOccurs is
                // 1 and MaxOccurs keeps its default of 1.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // The fixed attributes record the dataset's namespace and the name
                // SeriesDataTable.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SeriesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The dataset schema is added below only if the set holds no byte-identical schema
                // for the same target namespace.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        XmlSchema schema = null;
                        // The dataset schema is written once into s1. Each candidate is then
                        // written into s2 for a byte comparison.
                        dsSchema.Write(s1);
                        System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
                        while (schemas.MoveNext()) {
                            schema = ((XmlSchema)(schemas.Current));
                            // Truncating s2 lets one stream be reused for every candidate schema
                            // without leftover bytes from the previous one.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // The length comparison rules out most non-matches before any byte is
                            // read.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Each ReadByte advances both streams, and the loop stops at the
                                // end of s1 or at the first pair that differs. For example, with
                                // 100-byte streams that differ at index 40, the loop ends with
                                // s1.Position at 41.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 counts as a match, so the type is
                                // returned without adding the schema again.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both streams on every path, including the early
                        // return.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // No identical schema was found, so the dataset schema is added to the caller's
                // set before the type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
