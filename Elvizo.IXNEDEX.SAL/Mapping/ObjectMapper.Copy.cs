using System;
using System.Collections;
using System.Reflection;

using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.Mapping
{
	public partial class ObjectMapper
	{
		/// <summary>
		/// Copies one matched property from the source to the target object: simple values as they are,
		/// arrays and collections element by element, other objects converted into the namespace and
		/// assembly of the target property's type.
		/// </summary>
		private void CopyPropertyToWS(String assemblyName, IDataField newField, Object newObj, Object oldObj, IDataField oldField, Hashtable instanceMap)
		{
			Object value;
			try
			{
				value = oldField.GetValue(oldObj);
			}
			catch (TargetParameterCountException)
			{
				// Indexers need an index; they carry no data of their own.
				return;
			}

			Type target = newField.DataType;
			try
			{
				newField.SetValue(newObj, CopyValue(value, target, newObj, instanceMap));
			}
			catch (Exception e) when (e is ArgumentException || e is InvalidCastException || e is FormatException)
			{
				// Read-only properties and values the target cannot take are skipped.
				log.DebugFormat("Skipped {0}.{1}: {2}", newObj.GetType().Name, newField.Name, e.Message);
			}
		}

		private Object CopyValue(Object value, Type target, Object newObj, Hashtable instanceMap)
		{
			if (value == null)
				return null;

			Type simple = Nullable.GetUnderlyingType(target) ?? target;
			if (simple.IsInstanceOfType(value) && IsSimple(value.GetType()))
				return value;
			if (simple.IsEnum)
				return Enum.Parse(simple, value.ToString());
			if (IsSimple(value.GetType()))
				return System.Convert.ChangeType(value, simple);

			if (value is ICollection && !(value is IDictionary))
			{
				ICollection source = (ICollection)value;
				if (target.IsArray)
				{
					Type elem = target.GetElementType();
					Array result = Array.CreateInstance(elem, source.Count);
					int i = 0;
					foreach (Object item in source)
						result.SetValue(CopyValue(item, elem, newObj, instanceMap), i++);
					return result;
				}
				if (typeof(CollectionBase).IsAssignableFrom(target))
				{
					Object list = Activator.CreateInstance(target);
					MethodInfo add = FindAdd(target);
					Type elem = add.GetParameters()[0].ParameterType;
					foreach (Object item in source)
						add.Invoke(list, new Object[] { CopyValue(item, elem, newObj, instanceMap) });
					return list;
				}
			}

			Type space = (target == typeof(Object) || target.IsInterface) ? newObj.GetType() : target;
			return ConvertInternal(value, space.Namespace, space.Assembly.GetName().Name, instanceMap);
		}

		private static bool IsSimple(Type t)
		{
			return t.IsPrimitive || t.IsEnum || t == typeof(String) || t == typeof(Decimal) || t == typeof(DateTime)
				|| (t.IsArray && IsSimple(t.GetElementType()));
		}

		private static MethodInfo FindAdd(Type collection)
		{
			foreach (MethodInfo m in collection.GetMethods())
				if (m.Name == "Add" && m.GetParameters().Length == 1)
					return m;
			throw new ArgumentException("No Add method on " + collection.Name);
		}
	}
}
