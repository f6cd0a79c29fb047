/*
 * Lets the Windows Forms designer write an Expando into generated code. It reports that conversion
 * to InstanceDescriptor is possible and describes an Expando as a call to its parameterless
 * constructor; every other conversion goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace Torbeto.Sim.Interfaz.Comun.XPExplorerBar {
	internal class ExpandoConverter : TypeConverter {	

		#region TypeConverter overrides

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(InstanceDescriptor)) {
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value, 
			Type destinationType) {
			if (destinationType == typeof(InstanceDescriptor) && 
				value is Expando) {
				ConstructorInfo constructor = typeof(Expando).GetConstructor(new Type[]{});

				// Without a public parameterless constructor, the base conversion is used instead.
				if (constructor != null) {
					// Because isComplete is false, the serializer still writes the Expando's
					// properties after the constructor call.
					return new InstanceDescriptor(constructor, null, false);
				}
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}

		#endregion TypeConverter overrides
	}
}
