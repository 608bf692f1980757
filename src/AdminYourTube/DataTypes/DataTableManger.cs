namespace AdminYourTube.DataTypes
{
	using System;
	using System.Reflection;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Security.Permissions;

	[Serializable()]
	public class DataTableManger : DataTable, ISerializable
	{
		/// <summary>
		/// Only properties declared on objectType itself become columns, named after the property;
		/// inherited properties are skipped.
		/// </summary>
		public DataTableManger(Type objectType)
		{
			// Store type information in this DataTable ExtendedProperties
			this.ExtendedProperties["RowType"] = objectType.AssemblyQualifiedName;

			List<DataColumn> primarKeys = new List<DataColumn>();

			// For each Property in the ObjectType look for PrimaryKeyAttribute
			// that will be used to create our primary keys for this table
			foreach (PropertyInfo prop in objectType.GetProperties())
			{
				// Check that the property exists in the object and
				// not in one of its base (inherited) classes
				if (prop.DeclaringType == objectType)
				{
					// Create a Column from each Property
					DataColumn column = Columns.Add(prop.Name, prop.PropertyType);
					column.Caption = Helper.FormatTitle(prop.Name);
					// A property without a setter gives a read-only column.
					column.ReadOnly = !prop.CanWrite;
					// Check the attributes for the PrimaryKey marker
					object[] attrs = prop.GetCustomAttributes(typeof(DataObjectFieldAttribute), false);
					// If present this Column is part of our primary key,
					// store the column in SchemaKeyColumns for later use
					// to create a DataRow in this DataTable
					if (attrs.Length > 0)
					{
						// Only the first DataObjectFieldAttribute is used. Columns without one
						// keep the default nullability and uniqueness.
						DataObjectFieldAttribute field = attrs[0] as DataObjectFieldAttribute;
						column.AllowDBNull = field.IsNullable;
						column.Unique = field.IsIdentity;
						if (field.PrimaryKey)
						{
							// Key columns keep the order in which the properties are listed, which
							// is the order Rows.Contains expects.
							primarKeys.Add(column);
						}
					}
				}
			}
			// Now convert the List to an Array for setting the PrimaryKeys property
			PrimaryKey = primarKeys.ToArray();
		}


		protected DataTableManger(SerializationInfo si, StreamingContext context) : base(si, context) { }

		//dummy implementation
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			base.GetObjectData(si, context);
		}


		/// <summary>
		/// Method that returns wether a given DataRow exists in this Table or not
		/// </summary>
		public bool IsDataRowExists(DataRow row)
		{
			// A table with no key columns cannot look rows up, so every row is reported as new.
			if (PrimaryKey.Length == 0)
			{
				return false;
			}

			object[] keys = new object[PrimaryKey.Length];

			//populating the values
			int cptKey = 0;

			foreach (DataColumn pKey in PrimaryKey)
			{
				// Values are read by column name, so the row may come from another table with
				// matching column names.
				keys[cptKey++] = row[pKey.ColumnName];
			}

			return Rows.Contains(keys);
		}

		/// <summary>
		/// The stored type must derive from DataRow and have a constructor taking a DataRowBuilder,
		/// as DataRowBase does.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// Get the type of row object stored in ExtendedProperties
			Type rowType = Type.GetType(string.Concat(this.ExtendedProperties["RowType"]));
			
			// Create a new instance of the RowType passing in the DataRowBuilder object
			object row = Activator.CreateInstance(rowType, builder);

			// MUST return DataRow for .NET Data Binding to work 
			return row as DataRow;
		}
	}
}
