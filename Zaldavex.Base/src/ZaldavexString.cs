/*
 * Builds, at run time, one converter object for each property that carries this attribute. It does
 * so by emitting a subclass of the converter that fits the property type into a single shared
 * in-memory module. The emitted overrides read and write the property on its owner object and
 * forward the Next, Fallback, CalcLength, AfterParse and ExpectDefined hooks to owner methods
 * named in the attribute. Optional further subclasses override Consume in one of three ways: match
 * the current value's produced text exactly, gate parsing on an owner check, or retry with a
 * fallback value. OwnerType and PropertyInfo must be set before Init runs. A List<T> property also
 * gets a child converter for T.
 */
using System;
using Zaldavex.Base;
using Zaldavex.Base.String;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Zaldavex.Base.String.Tangibles;
using System.Diagnostics;

namespace Zaldavex.Base
{
	/// <summary>
	/// Only properties can carry this attribute; the property it decorates is held in PropertyInfo
	/// and its declaring class in OwnerType.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ZaldavexString : Attribute
	{
		/// <summary>
		/// Shared by all instances; each constructor takes the current value and then increments
		/// it, so the first attribute created gets Id 0 and the next gets 1.
		/// </summary>
		public static int Counter { get; set; } = 0;

		public static AssemblyName AsmName { get; set; }
		public static AssemblyBuilder AsmBuilder { get; set; }
		/// <summary>
		/// Every generated type, from every attribute, is defined in this one module, which is why
		/// generated type names carry a unique id suffix. With Run access the types exist only in
		/// memory.
		/// </summary>
		public static ModuleBuilder ModBuilder { get; set; }
		public static ZaldavexObjectConverter ZaldavexObjectConverter { get; set; }

		/// <summary>
		/// Resolved once so the emitted IL of the derived Consume methods can call State.Result and
		/// the error and frame recorders directly.
		/// </summary>
		public static MethodInfo StateResultSetMethod { get; set; }
		public static MethodInfo StateResultGetMethod { get; set; }
		public static MethodInfo StateAddErrorMethod { get; set; }
		public static MethodInfo StateAddFrameMethod { get; set; }

		/// <summary>
		/// Offset is a public field, so emitted code reads and writes it with ldfld and stfld
		/// rather than through a property.
		/// </summary>
		public static FieldInfo ZaldavexStringStateOffsetField { get; set; }
		public static MethodInfo ZaldavexStringStateStartsWithMethod { get; set; }

		/// <summary>
		/// Lets emitted Consume code load this.PropertyInfo from the tangible so it can be passed
		/// to AddFrame when recording a failure.
		/// </summary>
		public static FieldInfo StringTangiblePropertyInfoField { get; set; }

		/// <summary>
		/// The three-string overload wraps the expected text between the two literal parts of the
		/// ExpectExact error message.
		/// </summary>
		public static MethodInfo stringConcatMethod { get; set; }
		public static MethodInfo stringLengthGetMethod { get; set; }

		public int Id { get; set; }

		public Type OwnerType { get; set; }
		public PropertyInfo PropertyInfo { get; set; }
		public string Name { get => PropertyInfo.Name; }

		public StringTangible StringTangible { get; set; }

		/// <summary>
		/// These hold owner method names. Next and Fallback use TryGetMethod, so a missing method
		/// just leaves that hook out. CalcLength, AfterParse and ExpectDefined are resolved with
		/// GetMethod only when they are non-null.
		/// </summary>
		public string Next { get; set; }
		public string CalcLength { get; set; }
		public bool IsLittleEndian { get; set; } = false;
		/// <summary>
		/// When both this and ExpectDefined are set, only the exact-match subclass is emitted,
		/// although HasExpectDefinedFunction is still set to true on the result.
		/// </summary>
		public bool ExpectExact { get; set; } = false;
		public bool AllowNull { get; set; } = false;
		public string Fallback { get; set; } = null;
		public string AfterParse { get; set; } = null;
		public string ExpectDefined { get; set; } = null;

		public ZaldavexString()
		{
			// Post-increment: this instance takes the counter's old value.
			Id = Counter++;
		}

		/// <summary>
		/// Runs once before the first use of the type. It creates the dynamic assembly and module
		/// and caches every reflection handle that the emitted IL needs.
		/// </summary>
		static ZaldavexString()
		{
			AsmName = new AssemblyName("ZaldavexStringTangibleAssembly");
			AsmBuilder = AssemblyBuilder.DefineDynamicAssembly(AsmName, AssemblyBuilderAccess.Run);
			ModBuilder = AsmBuilder.DefineDynamicModule(AsmName.Name);
			ZaldavexObjectConverter = new ZaldavexObjectConverter();

			StateResultSetMethod = typeof(State).GetTypeInfo().GetDeclaredProperty("Result").GetSetMethod();
			StateResultGetMethod = typeof(State).GetTypeInfo().GetDeclaredProperty("Result").GetGetMethod();
			StateAddErrorMethod = ClassTools.GetMethod(typeof(State), "AddError", typeof(void), new List<Type>() { typeof(string) });
			StateAddFrameMethod = ClassTools.GetMethod(typeof(State), "AddFrame", typeof(void), new List<Type>() { typeof(object), typeof(int), typeof(PropertyInfo) });

			ZaldavexStringStateOffsetField = typeof(ZaldavexStringState).GetTypeInfo().GetField("Offset");

			ZaldavexStringStateStartsWithMethod = ClassTools.GetMethod(typeof(ZaldavexStringState), "StartsWith", typeof(bool), new List<Type>() { typeof(string) });

			StringTangiblePropertyInfoField = typeof(StringTangible).GetTypeInfo().GetField("PropertyInfo");

			stringConcatMethod = ClassTools.GetMethod(typeof(string), "Concat", typeof(string), new List<Type>() { typeof(string), typeof(string), typeof(string) });
			stringLengthGetMethod = typeof(string).GetTypeInfo().GetDeclaredProperty("Length").GetGetMethod();

		}

		/// <summary>
		/// Must run after OwnerType and PropertyInfo are assigned; it stores the generated
		/// converter in StringTangible.
		/// </summary>
		public void Init()
		{
			Stopwatch sp = new Stopwatch();
			sp.Start();

			StringTangible = GenerateTangible(PropertyInfo.PropertyType);

			sp.Stop();
			// ElapsedTicks are Stopwatch ticks, whose length depends on Stopwatch.Frequency, so
			// they are not the same unit as TimeSpan ticks.
			Debug.WriteLine("Init for " + OwnerType.ToString() + "->" + PropertyInfo.Name + " in " + sp.ElapsedTicks + " / " + sp.ElapsedMilliseconds + "ms");
		}

		/// <summary>
		/// Emits, creates and instantiates the converter class for the given type, then copies the
		/// attribute's settings onto it. For List&lt;T&gt; it calls itself for T, so the child uses
		/// the same Next, Fallback and Expect settings, with T as the ref parameter type in the
		/// hook lookups.
		/// </summary>
		public StringTangible GenerateTangible(Type type)
		{
			//Get the base type we need

			Type baseType = null;
			Type genericType = null;
			// Every ZaldavexObject subclass shares one converter base. List<T> is matched by its open
			// definition, and T is kept for a child converter.
			if (type.GetTypeInfo().IsSubclassOf(typeof(ZaldavexObject))) baseType = typeof(ZaldavexObject);
			else if (type.GetTypeInfo().IsGenericType && type.GetTypeInfo().GetGenericTypeDefinition() == typeof(List<>))
			{
				baseType = typeof(List<>);
				// The element type of the list, used only to build the child converter further
				// down.
				genericType = type.GetTypeInfo().GenericTypeArguments[0];
			}
			else baseType = type;

			//Get the specific properties of this class
			MethodInfo next = ClassTools.TryGetMethod(OwnerType, Next, typeof(bool), new List<Type>() { type.MakeByRefType(), typeof(ZaldavexStringState) });
			// Owner methods are looked up by the names in Next and Fallback with the signature
			// (ref T, ZaldavexStringState). A null result means no override is emitted and the
			// matching Has flag stays false.
			MethodInfo fallback = ClassTools.TryGetMethod(OwnerType, Fallback, typeof(void), new List<Type>() { type.MakeByRefType(), typeof(ZaldavexStringState) });

			//Get base class
			Type newBase = null;
			// Only char, string, List<T>, ZaldavexObject subclasses and float are handled. Any other
			// property type throws here during Init.
			if (baseType == typeof(char)) newBase = typeof(CharConverter);
			else if (baseType == typeof(string)) newBase = typeof(StringConverter);
			else if (baseType == typeof(List<>)) newBase = typeof(ListConverter);
			else if (baseType == typeof(ZaldavexObject)) newBase = typeof(ZaldavexObjectConverter);
			else if (baseType == typeof(float)) newBase = typeof(FloatConverter);
			else throw new Exception("Type " + type.ToString() + " is not known and cannot be processed");


			//Generate class head
			TypeBuilder newClass = ModBuilder.DefineType(newBase.Name + "_" + OwnerType.Name + "_" + type.Name + "_" + StringTangible.GenerateId(), TypeAttributes.Public, newBase);

			//Generate GetValue Function
			MethodBuilder getValMet = newClass.DefineMethod(
				"GetValue",
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
				typeof(object),
				new Type[] { typeof(object) }
			);
			// FamANDAssem together with Family form FamORAssem, so each emitted method is
			// protected internal virtual. Without NewSlot it overrides the converter's method of
			// the same name and signature.
			ILGenerator getValGen = getValMet.GetILGenerator();
			Label getValLabel = getValGen.DefineLabel();
			LocalBuilder getValLocal = getValGen.DeclareLocal(typeof(object));
			getValGen.Emit(OpCodes.Nop);
			getValGen.Emit(OpCodes.Ldarg_1);
			// The argument is an object, so it is cast to the owner class before the property
			// getter is called; a wrong owner throws InvalidCastException.
			getValGen.Emit(OpCodes.Castclass, OwnerType);
			getValGen.Emit(OpCodes.Callvirt, PropertyInfo.GetGetMethod());
			// Box leaves a reference-type value unchanged, so the same sequence serves string and
			// object properties as well as char and float. A float of 1.5 comes back as a boxed
			// float.
			getValGen.Emit(OpCodes.Box, PropertyInfo.PropertyType);
			getValGen.Emit(OpCodes.Stloc_0);
			// The branch lands on the very next instruction, so the method simply returns the
			// stored value.
			getValGen.Emit(OpCodes.Br_S, getValLabel);
			getValGen.MarkLabel(getValLabel);
			getValGen.Emit(OpCodes.Ldloc_0);
			getValGen.Emit(OpCodes.Ret);

			//Generate SetValue Function
			MethodBuilder setValMet = newClass.DefineMethod(
				"SetValue",
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
				typeof(void),
				new Type[] { typeof(object), typeof(object) }
			);
			ILGenerator setValGen = setValMet.GetILGenerator();
			setValGen.Emit(OpCodes.Nop);
			setValGen.Emit(OpCodes.Ldarg_1);
			setValGen.Emit(OpCodes.Castclass, OwnerType);
			setValGen.Emit(OpCodes.Ldarg_2);
			// Unbox_Any unboxes a value type and behaves like castclass for a reference type; a
			// value of the wrong type throws InvalidCastException.
			setValGen.Emit(OpCodes.Unbox_Any, PropertyInfo.PropertyType);
			setValGen.Emit(OpCodes.Callvirt, PropertyInfo.GetSetMethod());
			setValGen.Emit(OpCodes.Nop);
			setValGen.Emit(OpCodes.Ret);

			//Generate CalcLength Function
			if (CalcLength != null)
			{
				// The override takes (owner, state) and returns the owner method's int result
				// unchanged.
				MethodBuilder calcLenMet = newClass.DefineMethod(
					"CalcLength",
					MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
					typeof(int),
					new Type[] { typeof(object), typeof(ZaldavexStringState) }
				);
				ILGenerator calcLenGen = calcLenMet.GetILGenerator();
				Label calcLenLabel = calcLenGen.DefineLabel();
				LocalBuilder calcLenLocal = calcLenGen.DeclareLocal(typeof(int));
				calcLenGen.Emit(OpCodes.Nop);
				calcLenGen.Emit(OpCodes.Ldarg_1);
				calcLenGen.Emit(OpCodes.Castclass, OwnerType);
				calcLenGen.Emit(OpCodes.Ldarg_2);
				calcLenGen.Emit(OpCodes.Callvirt, ClassTools.GetMethod(OwnerType, CalcLength, typeof(int), new List<Type>() { typeof(ZaldavexStringState) }));
				calcLenGen.Emit(OpCodes.Stloc_0);
				calcLenGen.Emit(OpCodes.Br_S, calcLenLabel);
				calcLenGen.MarkLabel(calcLenLabel);
				calcLenGen.Emit(OpCodes.Ldloc_0);
				calcLenGen.Emit(OpCodes.Ret);
			}

			//Generate Next Function if exists
			if (next != null)
			{
				// The override's shape is (owner, ref object value, state); the owner's method
				// instead receives a typed ref T, so the IL bridges the two.
				MethodBuilder nextMet = newClass.DefineMethod(
					"Next",
					MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
					typeof(bool),
					new Type[] { typeof(object), typeof(object).MakeByRefType(), typeof(ZaldavexStringState) }
				);

				ILGenerator nextGen = nextMet.GetILGenerator();
				Label nextLabel = nextGen.DefineLabel();
				LocalBuilder nextNewVal = nextGen.DeclareLocal(type);
				LocalBuilder nextResult = nextGen.DeclareLocal(typeof(bool));
				LocalBuilder nextLoadResult = nextGen.DeclareLocal(typeof(bool));

				nextGen.Emit(OpCodes.Nop);
				nextGen.Emit(OpCodes.Ldarg_1);
				nextGen.Emit(OpCodes.Castclass, OwnerType);
				// Passing the address of a typed local lets the owner method write the new value
				// through its ref parameter.
				nextGen.Emit(OpCodes.Ldloca_S, nextNewVal);
				nextGen.Emit(OpCodes.Ldarg_3);
				nextGen.Emit(OpCodes.Callvirt, next);
				nextGen.Emit(OpCodes.Stloc_1);

				// The boxed local is stored through the caller's ref object whether or not Next
				// returned true, so the caller always gets whatever the owner wrote.
				nextGen.Emit(OpCodes.Ldarg_2);
				nextGen.Emit(OpCodes.Ldloc_0);
				nextGen.Emit(OpCodes.Box, type);
				nextGen.Emit(OpCodes.Stind_Ref);

				nextGen.Emit(OpCodes.Ldloc_1);
				nextGen.Emit(OpCodes.Stloc_2);

				nextGen.Emit(OpCodes.Br_S, nextLabel);
				nextGen.MarkLabel(nextLabel);
				nextGen.Emit(OpCodes.Ldloc_2);
				nextGen.Emit(OpCodes.Ret);
			}

			//Generate Fallback Function if exists
			if (fallback != null)
			{
				// Calls the owner's void method with a ref T and returns the value it wrote, boxed
				// as object.
				MethodBuilder fallbackMet = newClass.DefineMethod(
					"Fallback",
					MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
					typeof(object),
					new Type[] { typeof(object), typeof(ZaldavexStringState) }
				);

				ILGenerator fallbackGen = fallbackMet.GetILGenerator();
				Label fallbackLabel = fallbackGen.DefineLabel();
				LocalBuilder fallbackNewVal = fallbackGen.DeclareLocal(type);
				LocalBuilder fallbackResult = fallbackGen.DeclareLocal(typeof(object));

				fallbackGen.Emit(OpCodes.Nop);
				fallbackGen.Emit(OpCodes.Ldarg_1);
				fallbackGen.Emit(OpCodes.Castclass, OwnerType);
				fallbackGen.Emit(OpCodes.Ldloca_S, fallbackNewVal);
				fallbackGen.Emit(OpCodes.Ldarg_2);
				fallbackGen.Emit(OpCodes.Callvirt, fallback);
				fallbackGen.Emit(OpCodes.Nop);

				// The value is read back only after the owner call, so the owner must assign it
				// through the ref parameter.
				fallbackGen.Emit(OpCodes.Ldloc_0);
				fallbackGen.Emit(OpCodes.Box, type);
				fallbackGen.Emit(OpCodes.Stloc_1);

				fallbackGen.Emit(OpCodes.Br_S, fallbackLabel);
				fallbackGen.MarkLabel(fallbackLabel);
				fallbackGen.Emit(OpCodes.Ldloc_1);
				fallbackGen.Emit(OpCodes.Ret);
			}

			//Generate AfterParse Function if exists
			if (AfterParse != null)
			{
				// Calls a parameterless instance method of the owner, named by AfterParse, on the
				// owner passed in.
				MethodBuilder afterParseMethod = newClass.DefineMethod(
					"AfterParse",
					MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
					typeof(void),
					new Type[] { typeof(object) }
				);

				ILGenerator afterParseGen = afterParseMethod.GetILGenerator();

				afterParseGen.Emit(OpCodes.Nop);
				afterParseGen.Emit(OpCodes.Ldarg_1);
				afterParseGen.Emit(OpCodes.Castclass, OwnerType);
				afterParseGen.Emit(OpCodes.Callvirt, ClassTools.GetMethod(OwnerType, AfterParse, typeof(void), new List<Type>() { }));
				afterParseGen.Emit(OpCodes.Nop);
				afterParseGen.Emit(OpCodes.Ret);
			}

			//Generate ExpectDefined Function if exists
			if (ExpectDefined != null)
			{
				// Forwards (owner, state) to the owner's bool method, which the ExpectDefined
				// subclass uses as a gate before parsing.
				MethodBuilder expectDefinedMethod = newClass.DefineMethod(
					"ExpectDefined",
					MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
					typeof(bool),
					new Type[] { typeof(object), typeof(ZaldavexStringState) }
				);

				ILGenerator expectDefinedGen = expectDefinedMethod.GetILGenerator();
				Label expectDefinedLabel = expectDefinedGen.DefineLabel();
				LocalBuilder result = expectDefinedGen.DeclareLocal(typeof(bool));

				expectDefinedGen.Emit(OpCodes.Nop);
				expectDefinedGen.Emit(OpCodes.Ldarg_1);
				expectDefinedGen.Emit(OpCodes.Castclass, OwnerType);

				expectDefinedGen.Emit(OpCodes.Ldarg_2);
				expectDefinedGen.Emit(OpCodes.Callvirt, ClassTools.GetMethod(OwnerType, ExpectDefined, typeof(bool), new List<Type>() { typeof(ZaldavexStringState) }));
				expectDefinedGen.Emit(OpCodes.Stloc_0);

				expectDefinedGen.Emit(OpCodes.Br_S, expectDefinedLabel);
				expectDefinedGen.MarkLabel(expectDefinedLabel);
				expectDefinedGen.Emit(OpCodes.Ldloc_0);
				expectDefinedGen.Emit(OpCodes.Ret);
			}

			//Finishing up

			Type newClassType = newClass.CreateType();

			//Gen derived classes
			if (ExpectExact) newClassType = GenerateDerivateExpectExact(newClassType, newBase);
			else if (ExpectDefined != null) newClassType = GenerateDerivateExpectDefined(newClassType, newBase);

			// The second argument is the class built so far, so the fallback layer's inner Consume
			// calls reach the exact or defined layer when one exists, and the converter's own
			// Consume otherwise.
			if (fallback != null) newClassType = GenerateDerivateFallback(newClassType, newClassType);

			//Instantiating
			StringTangible ret = (StringTangible)Activator.CreateInstance(newClassType);

			// These are assigned after construction through plain object creation, so the emitted
			// classes need no constructor logic of their own.
			ret.PropertyInfo = PropertyInfo;
			ret.UnderlyingType = type;
			ret.BaseType = baseType;

			ret.HasNextFunction = (next != null);
			ret.HasFallbackFunction = (fallback != null);
			// A List<string> gets a child built on StringConverter with UnderlyingType string;
			// List<List<char>> recurses twice, and each child points back through Parent.
			if (genericType != null)
			{
				ret.Child = GenerateTangible(genericType);
				ret.Child.Parent = ret;
			}
			ret.ExpectExact = ExpectExact;
			ret.AllowNull = AllowNull;
			ret.HasLengthFunction = (CalcLength != null);
			ret.HasAfterParseFunction = (AfterParse != null);
			ret.HasExpectDefinedFunction = (ExpectDefined != null);

			return ret;
		}

		/// <summary>
		/// Emits a subclass whose Consume first asks the ExpectDefined hook and parses only when it
		/// returns true. Otherwise it marks the state failed and records an error and a frame
		/// without moving the offset.
		/// </summary>
		public Type GenerateDerivateExpectDefined(Type type, Type baseType)
		{
			// Builds on the class just created, so the name gains a suffix, for example
			// StringConverter_Owner_String_<id>_ExpectDefined.
			TypeBuilder newClass = ModBuilder.DefineType(type.Name + "_ExpectDefined", TypeAttributes.Public, type);

			//Creating function
			MethodBuilder consume = newClass.DefineMethod(
				"Consume",
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
				typeof(void),
				new Type[] { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }
			);
			ILGenerator gen = consume.GetILGenerator();
			Label label1 = gen.DefineLabel();
			Label ret = gen.DefineLabel();
			LocalBuilder condition = gen.DeclareLocal(typeof(bool));

			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_2);
			gen.Emit(OpCodes.Ldarg_1);
			// Arguments are this, the owner and the state, matching the generated
			// ExpectDefined(object, ZaldavexStringState).
			gen.Emit(OpCodes.Callvirt, ClassTools.GetMethod(type, "ExpectDefined", typeof(bool), new List<Type>() { typeof(object), typeof(ZaldavexStringState) }));
			// Comparing with 0 inverts the hook result, so the local is true when the check failed
			// and the branch goes to the failure block.
			gen.Emit(OpCodes.Ldc_I4_0);
			gen.Emit(OpCodes.Ceq);
			gen.Emit(OpCodes.Stloc_0);

			gen.Emit(OpCodes.Ldloc_0);
			gen.Emit(OpCodes.Brtrue_S, label1);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldarg_2);
			gen.Emit(OpCodes.Ldarg_3);
			// A non-virtual call to the converter's Consume; Callvirt would dispatch back to this
			// override and recurse forever.
			gen.Emit(OpCodes.Call, ClassTools.GetMethod(baseType, "Consume", typeof(void), new List<Type>() { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }));
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Br_S, ret);

			//Failed
			gen.MarkLabel(label1);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldc_I4_0);
			// Setting Result to false is how this layer reports failure; the fallback layer reads
			// Result to decide whether to retry.
			gen.Emit(OpCodes.Callvirt, StateResultSetMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldstr, "The string did not correspond to the defined rule");
			gen.Emit(OpCodes.Callvirt, StateAddErrorMethod);
			gen.Emit(OpCodes.Nop);
			// AddFrame gets the current value through the ref argument, the unchanged Offset and
			// this converter's PropertyInfo.
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Ldind_Ref);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldfld, ZaldavexStringStateOffsetField);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldfld, StringTangiblePropertyInfoField);
			gen.Emit(OpCodes.Callvirt, StateAddFrameMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Nop);
			gen.MarkLabel(ret);
			gen.Emit(OpCodes.Ret);



			return newClass.CreateType();
		}

		/// <summary>
		/// Emits a subclass whose Consume does not parse a value. It produces the text of the
		/// current value and requires the input to match it, skipping past it on success.
		/// </summary>
		public Type GenerateDerivateExpectExact(Type type, Type baseType)
		{
			TypeBuilder newClass = ModBuilder.DefineType(type.Name + "_ExpectExact", TypeAttributes.Public, type);

			//Creating function
			MethodBuilder consume = newClass.DefineMethod(
				"Consume",
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
				typeof(void),
				new Type[] { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }
			);
			ILGenerator gen = consume.GetILGenerator();
			Label label1 = gen.DefineLabel();
			Label ret = gen.DefineLabel();
			LocalBuilder expected = gen.DeclareLocal(typeof(string));
			LocalBuilder condition = gen.DeclareLocal(typeof(bool));

			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Ldind_Ref);
			// The base converter's Produce serialises the value already held in the ref argument,
			// and that text becomes the expected input.
			gen.Emit(OpCodes.Call, ClassTools.GetMethod(baseType, "Produce", typeof(string), new List<Type>() { typeof(object) }));
			gen.Emit(OpCodes.Stloc_0);

			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldloc_0);
			// The local holds the negated StartsWith result, so true means the expected text was
			// not found and the code branches to the failure block.
			gen.Emit(OpCodes.Callvirt, ZaldavexStringStateStartsWithMethod);
			gen.Emit(OpCodes.Ldc_I4_0);
			gen.Emit(OpCodes.Ceq);
			gen.Emit(OpCodes.Stloc_1);

			gen.Emit(OpCodes.Ldloc_1);
			gen.Emit(OpCodes.Brtrue_S, label1);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			// On a match Offset grows by the expected length: at offset 10 with expected text
			// "END" it becomes 13. The value itself is left as it was.
			gen.Emit(OpCodes.Dup);
			gen.Emit(OpCodes.Ldfld, ZaldavexStringStateOffsetField);
			gen.Emit(OpCodes.Ldloc_0);
			gen.Emit(OpCodes.Callvirt, stringLengthGetMethod);
			gen.Emit(OpCodes.Add);
			gen.Emit(OpCodes.Stfld, ZaldavexStringStateOffsetField);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Br_S, ret);

			//Failed
			gen.MarkLabel(label1);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldc_I4_0);
			gen.Emit(OpCodes.Callvirt, StateResultSetMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			// The message embeds the expected text between the two literals, for example The
			// expected string 'END' was not recognized.
			gen.Emit(OpCodes.Ldstr, "The expected string '");
			gen.Emit(OpCodes.Ldloc_0);
			gen.Emit(OpCodes.Ldstr, "' was not recognized");
			gen.Emit(OpCodes.Call, stringConcatMethod);
			gen.Emit(OpCodes.Callvirt, StateAddErrorMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Ldind_Ref);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldfld, ZaldavexStringStateOffsetField);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldfld, StringTangiblePropertyInfoField);
			gen.Emit(OpCodes.Callvirt, StateAddFrameMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Nop);
			gen.MarkLabel(ret);
			gen.Emit(OpCodes.Ret);

			return newClass.CreateType();
		}

		/// <summary>
		/// Emits a subclass whose Consume first tries the normal parse. If that leaves Result
		/// false, it rewinds, replaces the value with the owner's fallback and consumes again.
		/// </summary>
		public Type GenerateDerivateFallback(Type type, Type baseType)
		{
			TypeBuilder newClass = ModBuilder.DefineType(type.Name + "_Fallback", TypeAttributes.Public, type);

			//Creating function
			MethodBuilder consume = newClass.DefineMethod(
				"Consume",
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
				typeof(void),
				new Type[] { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }
			);
			ILGenerator gen = consume.GetILGenerator();
			Label ret = gen.DefineLabel();
			LocalBuilder startingIndex = gen.DeclareLocal(typeof(int));
			LocalBuilder condition = gen.DeclareLocal(typeof(bool));

			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldfld, ZaldavexStringStateOffsetField);
			// The starting offset is saved because the first attempt may move Offset before it
			// fails.
			gen.Emit(OpCodes.Stloc_0);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldarg_2);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Call, ClassTools.GetMethod(baseType, "Consume", typeof(void), new List<Type>() { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }));
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			// Result after the first attempt decides the path; true returns at once and leaves the
			// parsed value in place.
			gen.Emit(OpCodes.Callvirt, StateResultGetMethod);
			gen.Emit(OpCodes.Stloc_1);

			gen.Emit(OpCodes.Ldloc_1);
			gen.Emit(OpCodes.Brtrue_S, ret);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldc_I4_1);
			// Result is set back to true and Offset restored before the retry. If the first
			// attempt started at 4 and stopped at 9, the second starts again at 4.
			gen.Emit(OpCodes.Callvirt, StateResultSetMethod);
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldloc_0);
			gen.Emit(OpCodes.Stfld, ZaldavexStringStateOffsetField);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_2);
			gen.Emit(OpCodes.Ldarg_1);
			// Arguments are this, the owner and the state, matching the generated Fallback(object,
			// ZaldavexStringState). Its return value is stored through the ref argument before the
			// second Consume, whose outcome is left for the caller to read from Result.
			gen.Emit(OpCodes.Callvirt, ClassTools.GetMethod(type, "Fallback", typeof(object), new List<Type>() { typeof(object), typeof(ZaldavexStringState) }));
			gen.Emit(OpCodes.Stind_Ref);
			gen.Emit(OpCodes.Ldarg_0);
			gen.Emit(OpCodes.Ldarg_1);
			gen.Emit(OpCodes.Ldarg_2);
			gen.Emit(OpCodes.Ldarg_3);
			gen.Emit(OpCodes.Call, ClassTools.GetMethod(baseType, "Consume", typeof(void), new List<Type>() { typeof(ZaldavexStringState), typeof(ZaldavexObject), typeof(object).MakeByRefType() }));
			gen.Emit(OpCodes.Nop);
			gen.Emit(OpCodes.Nop);
			gen.MarkLabel(ret);
			gen.Emit(OpCodes.Ret);


			return newClass.CreateType();
		}

		/// <summary>
		/// Name reads PropertyInfo.Name, so this throws a NullReferenceException until PropertyInfo
		/// is assigned.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
