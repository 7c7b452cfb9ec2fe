/*
 * Defines strongly typed list classes over ArrayList, one for each element type in the region.
 * Every class has the same members: Add(item) returns its argument, Add() appends a newly
 * constructed item and returns it, and Insert, Remove and the indexer take or return the element
 * type. The classes keep no state of their own beyond the ArrayList contents. The inherited
 * untyped ArrayList methods stay available, so an element of another type can still be stored, and
 * the typed indexer's cast would then throw InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace FileBasePlugin.Core.Utility
{
#region cgats

	/// <summary>
	/// Serializable allows serialization of the list. EditorBrowsableState.Advanced hides the type
	/// from editors that are set to hide advanced members.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class filterCollection : ArrayList
	{
		/// <summary>
		/// The cast to object selects ArrayList.Add(object) instead of calling this overload again.
		/// Its returned index is dropped so the caller gets the item back.
		/// </summary>
		public filter Add(filter obj)
		{
			this.Add((object)obj);
			return obj;
		}
		/// <summary>
		/// Appends a filter made by its parameterless constructor and returns it for the caller to
		/// fill in. The cast to filter selects the typed overload.
		/// </summary>
		public filter Add()
		{
			return this.Add((filter)new filter());
		}
		/// <summary>
		/// As in Add, the object cast reaches the ArrayList method. An index outside 0..Count
		/// raises ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, filter obj)
		{
			this.Insert(index,(object)obj);
		}
		/// <summary>
		/// Removes the first element equal to obj by Equals and does nothing if none matches.
		/// </summary>
		public void Remove(filter obj)
		{
			this.Remove((object)obj);
		}
		/// <summary>
		/// Hides the ArrayList indexer. A stored null casts to null, and an element of another type
		/// added through base methods fails the cast.
		/// </summary>
		public filter this[int index]
		{
			get
			{
				return (filter)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern as filterCollection, here for measurement_geometry.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class measurement_geometryCollection : ArrayList
	{
		public measurement_geometry Add(measurement_geometry obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public measurement_geometry Add()
		{
			// Returns the new element itself, not its index.
			return this.Add((measurement_geometry)new measurement_geometry());
		}
		public void Insert(int index, measurement_geometry obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(measurement_geometry obj)
		{
			this.Remove((object)obj);
		}
		public measurement_geometry this[int index]
		{
			get
			{
				return (measurement_geometry)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for table_name.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class table_nameCollection : ArrayList
	{
		public table_name Add(table_name obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public table_name Add()
		{
			return this.Add((table_name)new table_name());
		}
		public void Insert(int index, table_name obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(table_name obj)
		{
			this.Remove((object)obj);
		}
		public table_name this[int index]
		{
			get
			{
				return (table_name)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for keyword.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class keywordCollection : ArrayList
	{
		public keyword Add(keyword obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public keyword Add()
		{
			return this.Add((keyword)new keyword());
		}
		public void Insert(int index, keyword obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(keyword obj)
		{
			this.Remove((object)obj);
		}
		public keyword this[int index]
		{
			get
			{
				return (keyword)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for cgats17_data_section.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class cgats17_data_sectionCollection : ArrayList
	{
		public cgats17_data_section Add(cgats17_data_section obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public cgats17_data_section Add()
		{
			return this.Add((cgats17_data_section)new cgats17_data_section());
		}
		public void Insert(int index, cgats17_data_section obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(cgats17_data_section obj)
		{
			this.Remove((object)obj);
		}
		public cgats17_data_section this[int index]
		{
			get
			{
				return (cgats17_data_section)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for colorant.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class colorantCollection : ArrayList
	{
		public colorant Add(colorant obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public colorant Add()
		{
			return this.Add((colorant)new colorant());
		}
		public void Insert(int index, colorant obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(colorant obj)
		{
			this.Remove((object)obj);
		}
		public colorant this[int index]
		{
			get
			{
				return (colorant)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for td.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class tdCollection : ArrayList
	{
		public td Add(td obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public td Add()
		{
			return this.Add((td)new td());
		}
		public void Insert(int index, td obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(td obj)
		{
			this.Remove((object)obj);
		}
		public td this[int index]
		{
			get
			{
				return (td)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for serial.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class serialCollection : ArrayList
	{
		public serial Add(serial obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public serial Add()
		{
			return this.Add((serial)new serial());
		}
		public void Insert(int index, serial obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(serial obj)
		{
			this.Remove((object)obj);
		}
		public serial this[int index]
		{
			get
			{
				return (serial)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for target_type.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class target_typeCollection : ArrayList
	{
		public target_type Add(target_type obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public target_type Add()
		{
			return this.Add((target_type)new target_type());
		}
		public void Insert(int index, target_type obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(target_type obj)
		{
			this.Remove((object)obj);
		}
		public target_type this[int index]
		{
			get
			{
				return (target_type)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for polarization.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class polarizationCollection : ArrayList
	{
		public polarization Add(polarization obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public polarization Add()
		{
			return this.Add((polarization)new polarization());
		}
		public void Insert(int index, polarization obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(polarization obj)
		{
			this.Remove((object)obj);
		}
		public polarization this[int index]
		{
			get
			{
				return (polarization)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for manufacturer.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class manufacturerCollection : ArrayList
	{
		public manufacturer Add(manufacturer obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public manufacturer Add()
		{
			return this.Add((manufacturer)new manufacturer());
		}
		public void Insert(int index, manufacturer obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(manufacturer obj)
		{
			this.Remove((object)obj);
		}
		public manufacturer this[int index]
		{
			get
			{
				return (manufacturer)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for data_format_identifier.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class data_format_identifierCollection : ArrayList
	{
		public data_format_identifier Add(data_format_identifier obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public data_format_identifier Add()
		{
			return this.Add((data_format_identifier)new data_format_identifier());
		}
		public void Insert(int index, data_format_identifier obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(data_format_identifier obj)
		{
			this.Remove((object)obj);
		}
		public data_format_identifier this[int index]
		{
			get
			{
				return (data_format_identifier)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for print_conditions.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class print_conditionsCollection : ArrayList
	{
		public print_conditions Add(print_conditions obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public print_conditions Add()
		{
			return this.Add((print_conditions)new print_conditions());
		}
		public void Insert(int index, print_conditions obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(print_conditions obj)
		{
			this.Remove((object)obj);
		}
		public print_conditions this[int index]
		{
			get
			{
				return (print_conditions)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for name_field_info.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class name_field_infoCollection : ArrayList
	{
		public name_field_info Add(name_field_info obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public name_field_info Add()
		{
			return this.Add((name_field_info)new name_field_info());
		}
		public void Insert(int index, name_field_info obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(name_field_info obj)
		{
			this.Remove((object)obj);
		}
		public name_field_info this[int index]
		{
			get
			{
				return (name_field_info)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for table_descriptor.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class table_descriptorCollection : ArrayList
	{
		public table_descriptor Add(table_descriptor obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public table_descriptor Add()
		{
			return this.Add((table_descriptor)new table_descriptor());
		}
		public void Insert(int index, table_descriptor obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(table_descriptor obj)
		{
			this.Remove((object)obj);
		}
		public table_descriptor this[int index]
		{
			get
			{
				return (table_descriptor)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for instrumentation.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class instrumentationCollection : ArrayList
	{
		public instrumentation Add(instrumentation obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public instrumentation Add()
		{
			return this.Add((instrumentation)new instrumentation());
		}
		public void Insert(int index, instrumentation obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(instrumentation obj)
		{
			this.Remove((object)obj);
		}
		public instrumentation this[int index]
		{
			get
			{
				return (instrumentation)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
	/// <summary>
	/// Same typed-list pattern, for measurement_source.
	/// </summary>
	[Serializable,EditorBrowsable(EditorBrowsableState.Advanced)]
	public class measurement_sourceCollection : ArrayList
	{
		public measurement_source Add(measurement_source obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public measurement_source Add()
		{
			return this.Add((measurement_source)new measurement_source());
		}
		public void Insert(int index, measurement_source obj)
		{
			this.Insert(index,(object)obj);
		}
		public void Remove(measurement_source obj)
		{
			this.Remove((object)obj);
		}
		/// <summary>
		/// The cast in the getter is the only type check on reads. The setter accepts only
		/// measurement_source through this indexer.
		/// </summary>
		public measurement_source this[int index]
		{
			get
			{
				return (measurement_source)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
#endregion
}
