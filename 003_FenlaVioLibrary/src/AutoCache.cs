/*
 * Recomputes the cached value by reflection over the derived class. Arguments collects each
 * property marked CacheArgumentAttribute, static or non-public ones too, and wraps it in an
 * argument object. Collection-valued properties compare in order, by equality or element by
 * element, depending on their attributes. GetNewValue runs the value method marked
 * CacheGetValueAttribute.
 */
using System;
using System.Collections;
using System.Reflection;

namespace FenlaVio.Library
{
	/// <summary>
	/// Кеш значения, который обновляется в том случае, 
	/// когда один из его аргументов не равен значению,
	/// определенному как "СееЫсЬ" (анобзервед)
	/// </summary>
	public class AutoCache : Cache
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public AutoCache()
		{
		}

        PropertyArg CreatePropertyArg(PropertyInfo propertyInfo)
        {
            // The current value picks the wrapper, so a null collection falls through to plain
            // equality.
            ICollection collectionValue = propertyInfo.GetValue(this, null) as ICollection;
            if (collectionValue != null)
            {
                // When both compare attributes are present, the sequential comparison wins.
                if (propertyInfo.IsDefined(typeof(CacheSequentialCompareAttribute), false))
                    return new CollectionSequentalPropertyArg(propertyInfo, this);
                if (propertyInfo.IsDefined(typeof(CacheEqualCompareAttribute), false))
                    return new EqualPropertyArg(propertyInfo, this);
                return new CollectionByElementPropertyArg(propertyInfo, this);
            }
            return new EqualPropertyArg(propertyInfo, this);
        }

		/// <summary>
		/// Аргументы
		/// </summary>
		override protected IArgumentValue[] Arguments
		{
			get
			{
				ArrayList resultList = new ArrayList();
				PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static);
				foreach (PropertyInfo info in properties)
				{
					if (info.IsDefined(typeof(CacheArgumentAttribute), false))
						resultList.Add(CreatePropertyArg(info));
				}
				return (IArgumentValue[]) resultList.ToArray(typeof(IArgumentValue));
			}
		}
		
		/// <summary>
		/// Считывает значение
		/// </summary>
		override protected object GetNewValue()
		{
			Type type = this.GetType();
			MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static);
			foreach (MethodInfo info in methodInfos)
			{
				if (info.IsDefined(typeof(CacheGetValueAttribute), false))
				{
					// The method is invoked with no arguments, and its return value becomes the
					// new cached value.
					return info.Invoke(this, null);
				}
			}
			// Thrown when no method in the class carries CacheGetValueAttribute.
			throw new Exception("GetNewValue Function not found");
		}
	}
}
