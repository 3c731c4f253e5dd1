/*
 * Wraps a point-light game object so that a logic editor can read and write its light settings
 * through untyped object properties. The constructor finds the light behaviour and several named
 * UI and networking components on the object's descriptor, then registers the three ShadowType
 * values under string keys in DynamicValueDictionary. Each property getter reads the matching
 * member of the light through DebugUtils.ExecuteFunctionWithTryCatch, passing the game object
 * along. Each setter first validates and converts the incoming object to the property's declared
 * type, and forwards the value to the light only when that succeeds; otherwise it logs an error.
 * The constructor must run before any property is used, because every accessor depends on the
 * fields it fills.
 */
using Varwin.Core.Behaviours.ConstructorLib.LightBehaviour;
using Varwin.Log;
using Varwin.Public;
using Varwin;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Unity.Netcode;

namespace Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68
{
    public class VPointLightWrapper : Wrapper
    {
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly VPointLight VPointLight_16f73345;
		public readonly CanvasScaler CanvasScaler_0;
		public readonly GraphicRaycaster GraphicRaycaster_0;
		public readonly Text Text_0;
		public readonly NetworkVPointLight NetworkVPointLight_0;
		public readonly NetworkObject NetworkObject_0;
	
        public VPointLightWrapper(GameObject gameObject) : base(gameObject)
        {
            // Precondition: the game object must carry a VarwinObjectDescriptor, since the next
            // line dereferences it without a null check.
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true lets the search reach inactive children too; the explicit cast throws
            // if the first VarwinObject found is not a VPointLight.
            VPointLight_16f73345 = (VPointLight)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
			// Looked up by name in the descriptor's component list: FirstOrDefault with ?. leaves
			// the field null when no entry has this name, and picks the first entry when several
			// share it. The same pattern fills the next four fields.
			CanvasScaler_0 = (CanvasScaler)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "CanvasScaler_0")?.Component;
			GraphicRaycaster_0 = (GraphicRaycaster)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "GraphicRaycaster_0")?.Component;
			Text_0 = (Text)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "Text_0")?.Component;
			NetworkVPointLight_0 = (NetworkVPointLight)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkVPointLight_0")?.Component;
			NetworkObject_0 = (NetworkObject)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkObject_0")?.Component;
            
            // One Set call per ShadowType member, each keyed by its fully qualified enum name, so
            // the string form of a value can be matched to the enum.
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.None",
                ShadowType.None);
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Hard",
                ShadowType.Hard);
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft",
                ShadowType.Soft);        }
		
			/// <summary>
			/// The label strings are passed to VariableAttribute by position, and most slots are
			/// null. SourceTypeContainer records float as the real type behind the object-typed
			/// property.
			/// </summary>
			[VariableAttribute("light range to ", null, null, null, null, null, null, "光範圍到", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 빛의 범위 ", null, null, null, null, null, null, "дальность света", null, null, null, null, null, null, null, null, null, null, null)]
			[IgnoreLogicEditorGetter]
						[SourceTypeContainer(typeof(float))]
									public object RangeBlockly
			{
				get
				{
				    // The float read from the light is returned boxed as object, because the
				    // property type is object.
				    return DebugUtils.ExecuteFunctionWithTryCatch(() => VPointLight_16f73345.RangeBlockly, VarwinObjectDescriptor.gameObject);
				    }
				set
				{
					// When conversion fails, the light is left untouched and keeps its previous
					// range.
					if (Validation.ValidateAndConvert(value, typeof(float), out var convertedValue))
					{
						// The cast is safe only because ValidateAndConvert was asked for
						// typeof(float) just above; the target type and the cast must be changed
						// together.
						DebugUtils.ExecuteActionWithTryCatch(() => VPointLight_16f73345.RangeBlockly = (float)convertedValue, VarwinObjectDescriptor.gameObject);
					}
					else
					{
						// The message is built from this wrapper, the rejected value and the
						// property name, so each setter passes its own name as a literal.
						UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "RangeBlockly"));
					}
				}
			}
					[VariableAttribute("light intensity to ", null, null, null, null, null, null, "光強度為", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 빛의 강도 ", null, null, null, null, null, null, "интенсивность света", null, null, null, null, null, null, null, null, null, null, null)]
			[IgnoreLogicEditorGetter]
						[SourceTypeContainer(typeof(float))]
									public object IntensityBlockly
			{
				get
				{
				    // Same read path as RangeBlockly, returning the light's intensity boxed as
				    // object.
				    return DebugUtils.ExecuteFunctionWithTryCatch(() => VPointLight_16f73345.IntensityBlockly, VarwinObjectDescriptor.gameObject);
				    }
				set
				{
					if (Validation.ValidateAndConvert(value, typeof(float), out var convertedValue))
					{
						// Applied only after a successful conversion to float; a rejected value
						// leaves the current intensity in place.
						DebugUtils.ExecuteActionWithTryCatch(() => VPointLight_16f73345.IntensityBlockly = (float)convertedValue, VarwinObjectDescriptor.gameObject);
					}
					else
					{
						UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "IntensityBlockly"));
					}
				}
			}
					[VariableAttribute("glow color to ", null, null, null, null, null, null, "發光顏色到", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 불빛 색 ", null, null, null, null, null, null, "цвет свечения", null, null, null, null, null, null, null, null, null, null, null)]
			[IgnoreLogicEditorGetter]
						[SourceTypeContainer(typeof(Color))]
									public object ColorBlockly
			{
				get
				{
				    return DebugUtils.ExecuteFunctionWithTryCatch(() => VPointLight_16f73345.ColorBlockly, VarwinObjectDescriptor.gameObject);
				    }
				set
				{
					// Here the value is converted to UnityEngine.Color rather than float, matching
					// the SourceTypeContainer attribute above.
					if (Validation.ValidateAndConvert(value, typeof(Color), out var convertedValue))
					{
						DebugUtils.ExecuteActionWithTryCatch(() => VPointLight_16f73345.ColorBlockly = (Color)convertedValue, VarwinObjectDescriptor.gameObject);
					}
					else
					{
						UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ColorBlockly"));
					}
				}
			}
					[VariableAttribute("shadows type to ", null, null, null, null, null, null, "陰影類型為", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 그림자 유형 ", null, null, null, null, null, null, "тип теней", null, null, null, null, null, null, null, null, null, null, null)]
			[IgnoreLogicEditorGetter]
						[SourceTypeContainer(typeof(ShadowType))]
									public object ShadowTypeBlockly
			{
				get
				{
				    return DebugUtils.ExecuteFunctionWithTryCatch(() => VPointLight_16f73345.ShadowTypeBlockly, VarwinObjectDescriptor.gameObject);
				    }
				set
				{
					// Converts the value to the ShadowType enum, the same type whose members the
					// constructor registered by name.
					if (Validation.ValidateAndConvert(value, typeof(ShadowType), out var convertedValue))
					{
						DebugUtils.ExecuteActionWithTryCatch(() => VPointLight_16f73345.ShadowTypeBlockly = (ShadowType)convertedValue, VarwinObjectDescriptor.gameObject);
					}
					else
					{
						UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ShadowTypeBlockly"));
					}
				}
			}
					/// <summary>
					/// Although its name reads like an action, ChangeShadowStrength is a float
					/// property with the same get/validate/set pattern as the others.
					/// </summary>
					[VariableAttribute("shadow intensity to", null, null, null, null, null, null, "影子強度", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 그림자 강도", null, null, null, null, null, null, "интенсивность тени", null, null, null, null, null, null, null, null, null, null, null)]
			[IgnoreLogicEditorGetter]
						[SourceTypeContainer(typeof(float))]
									public object ChangeShadowStrength
			{
				get
				{
				    return DebugUtils.ExecuteFunctionWithTryCatch(() => VPointLight_16f73345.ChangeShadowStrength, VarwinObjectDescriptor.gameObject);
				    }
				set
				{
					if (Validation.ValidateAndConvert(value, typeof(float), out var convertedValue))
					{
						// A value that fails float conversion is only logged, and the shadow
						// strength stays as it was.
						DebugUtils.ExecuteActionWithTryCatch(() => VPointLight_16f73345.ChangeShadowStrength = (float)convertedValue, VarwinObjectDescriptor.gameObject);
					}
					else
					{
						UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ChangeShadowStrength"));
					}
				}
			}
			
					}
}
