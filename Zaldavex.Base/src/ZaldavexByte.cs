/*
 * Marks properties for byte conversion and, for each marked property, builds a ByteTangible
 * subclass at run time in a shared in-memory dynamic module. Init calls GenerateTangible on the
 * property type. GenerateTangible emits overrides that read and write the property through its
 * accessors and, when the owning class has matching methods, bridge to its Next and Fallback
 * hooks. It then fills in the instance's type facts and picks one of the statically shared
 * converters by base type. List properties get a nested child tangible for their element type.
 */
using Zaldavex.Base.Byte;
using Zaldavex.Base.Byte.TypeConverter;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Diagnostics;

namespace Zaldavex.Base
{
    /// <summary>
    /// Applies only to properties; each instance holds the settings for one property and, after
    /// Init, the tangible built for it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ZaldavexByte : Attribute
    {
        /// <summary>
        /// Every generated type derives from this type, and its Name starts each generated type
        /// name.
        /// </summary>
        public static Type ByteTangibleType { get; set; }

        /// <summary>
        /// One assembly and one module serve all tangibles; Run access keeps the generated types in
        /// memory only.
        /// </summary>
        public static AssemblyName AsmName { get; set; }
        public static AssemblyBuilder AsmBuilder { get; set; }
        public static ModuleBuilder ModBuilder { get; set; }
        /// <summary>
        /// Shared by all instances, so it counts every attribute object created in the process.
        /// </summary>
        public static int Counter { get; set; } = 0;

        /// <summary>
        /// Converters are created once and shared by every tangible with the matching base type, so
        /// any state they keep is seen by all properties; only a FallbackConverter is built per
        /// tangible.
        /// </summary>
        public static ByteConverter ByteConverter { get; set; }
        public static ByteArrayPredefinedConverter ByteArrayPredefinedConverter { get; set; }
        public static UInt16Converter UInt16Converter { get; set; }
        public static UInt16LEConverter UInt16LEConverter { get; set; }
        public static UInt32Converter UInt32Converter { get; set; }
        public static UInt32LEConverter UInt32LEConverter { get; set; }
        public static ZaldavexObjectConverter ZaldavexObjectConverter { get; set; }
        public static ListConverter ListConverter { get; set; }

        static ZaldavexByte()
        {
            ByteTangibleType = typeof(ByteTangible);

            AsmName = new AssemblyName("ZaldavexByteTangibleAssembly");
            AsmBuilder = AssemblyBuilder.DefineDynamicAssembly(AsmName, AssemblyBuilderAccess.Run);
            ModBuilder = AsmBuilder.DefineDynamicModule(AsmName.Name);

            ByteConverter = new ByteConverter();
            ByteArrayPredefinedConverter = new ByteArrayPredefinedConverter();
            UInt16Converter = new UInt16Converter();
            UInt16LEConverter = new UInt16LEConverter();
            UInt32Converter = new UInt32Converter();
            UInt32LEConverter = new UInt32LEConverter();
            ZaldavexObjectConverter = new ZaldavexObjectConverter();
            ListConverter = new ListConverter();
        }

        public int Id { get; set; }
        /// <summary>
        /// Only ushort and uint choose a converter by this flag; a list passes it on to its element
        /// tangible through the recursive call.
        /// </summary>
        public bool IsLittleEndian { get; set; } = false;
        public bool ExpectExact { get; set; } = false;
        public bool AllowNull { get; set; } = false;
        /// <summary>
        /// Next and Fallback name methods on OwnerType; they are looked up only when a tangible is
        /// generated.
        /// </summary>
        public string Fallback { get; set; } = null;
        /// <summary>
        /// Generated IL casts the owner argument to this type, so passing an object of another type
        /// fails with InvalidCastException when the tangible is used.
        /// </summary>
        public Type OwnerType { get; set; }

        public PropertyInfo PropertyInfo { get; set; }
        public string Name  { get => PropertyInfo.Name; }
        /// <summary>
        /// PropertyInfo and OwnerType must be set first; both are read during generation and in the
        /// log line.
        /// </summary>
        public void Init()
        {
            var s = new Stopwatch();
            s.Start();

            ByteTangible = GenerateTangible(PropertyInfo.PropertyType);

            s.Stop();
            // Debug.WriteLine is compiled in only for DEBUG builds.
            Debug.WriteLine($"Init for {OwnerType.ToString()}->{PropertyInfo.Name} in {s.ElapsedTicks} / {s.ElapsedMilliseconds}ms");
        }
        public ByteTangible ByteTangible { get; set; }
        public string Next { get; set; }

        public ZaldavexByte()
        {
            // Id takes the value before the increment, so the first instance gets 0 and the next
            // gets 1.
            Id = Counter++;
        }

        /// <summary>
        /// Recurses once per List nesting level, so List&lt;List&lt;byte&gt;&gt; yields three
        /// tangibles. Every level shares this attribute's PropertyInfo, OwnerType, hook names and
        /// flags.
        /// </summary>
        public ByteTangible GenerateTangible(Type type)
        {
            Type BaseType = null;
            Type ChildType = null;

            // IsSubclassOf excludes ZaldavexObject itself, so a property typed exactly ZaldavexObject
            // reaches the final throw.
            if (type.GetTypeInfo().IsSubclassOf(typeof(ZaldavexObject)))
            {
                BaseType = typeof(ZaldavexObject);
            }
            else if (type.GetTypeInfo().IsGenericType && type.GetTypeInfo().GetGenericTypeDefinition() == typeof(List<>))
            {
                // For List<ushort>, BaseType becomes the open List<> and ChildType becomes ushort,
                // which later gets its own tangible.
                BaseType = typeof(List<>);
                ChildType = type.GetTypeInfo().GenericTypeArguments[0];
            }
            else
            {
                // Any other type must match one of the converter cases below; otherwise the method
                // throws, after the dynamic type has already been created.
                BaseType = type;
            }


            // Two properties of the same type in one class give the same owner and type names, so
            // only the GenerateId suffix can keep the names apart in the module.
            TypeBuilder TypeBuilder = ModBuilder.DefineType(
                ByteTangibleType.Name + "_" + OwnerType.Name + "_" + type.Name + "_" + ByteTangible.GenerateId(),
                TypeAttributes.Public, ByteTangibleType);

            // generate getvalue method
            MethodBuilder GetValueBuilder = TypeBuilder.DefineMethod("GetValue",
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
                typeof(object), new Type[] { typeof(object) });
            // FamANDAssem with Family gives protected internal access. GetValue casts the owner,
            // calls the getter and boxes the result. Box leaves reference types unchanged, so
            // lists and objects come back as they are.
            ILGenerator il = GetValueBuilder.GetILGenerator();
            Label outLabel = il.DefineLabel();
            LocalBuilder localOut = il.DeclareLocal(typeof(object));
            il.Emit(OpCodes.Nop);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Castclass, OwnerType);
            il.Emit(OpCodes.Callvirt, PropertyInfo.GetGetMethod());
            il.Emit(OpCodes.Box, PropertyInfo.PropertyType);
            il.Emit(OpCodes.Stloc_0);
            il.Emit(OpCodes.Br_S, outLabel);
            il.MarkLabel(outLabel);
            il.Emit(OpCodes.Ldloc_0);
            il.Emit(OpCodes.Ret);

            // generate setvalue method
            MethodBuilder SetValueBuilder = TypeBuilder.DefineMethod("SetValue",
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
                typeof(void), new Type[] { typeof(object), typeof(object) });
            // Unbox.any turns the object back into the property type. For a reference type it acts
            // as a cast, so a wrong type fails with InvalidCastException, and a null for a value
            // type throws.
            ILGenerator il1 = SetValueBuilder.GetILGenerator();
            il1.Emit(OpCodes.Nop);
            il1.Emit(OpCodes.Ldarg_1);
            il1.Emit(OpCodes.Castclass, OwnerType);
            il1.Emit(OpCodes.Ldarg_2);
            il1.Emit(OpCodes.Unbox_Any, PropertyInfo.PropertyType);
            il1.Emit(OpCodes.Callvirt, PropertyInfo.GetSetMethod());
            il1.Emit(OpCodes.Nop);
            il1.Emit(OpCodes.Ret);

            // generate next method
            MethodInfo NextMethod = ClassTools.TryGetMethod(OwnerType, Next, typeof(bool), new List<Type> { type.MakeByRefType(), typeof(ZaldavexByteState) });
            // The hook must return bool and take (ref T, ZaldavexByteState). Without a match, no
            // Next override is emitted and HasNextFunction stays false.
            if (NextMethod != null)
            {
                // Bridges the untyped signature (owner, ref object, state) to the owner's typed
                // hook (ref T, state).
                MethodBuilder NextBuilder = TypeBuilder.DefineMethod("Next",
                    MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
                    typeof(bool), new Type[] { typeof(object), typeof(object).MakeByRefType(), typeof(ZaldavexByteState) });
                ILGenerator il2 = NextBuilder.GetILGenerator();
                Label outLabel2 = il2.DefineLabel();
                // The locals take slots 0, 1 and 2 in declaration order, which is what Ldloc_0,
                // Stloc_1 and Stloc_2 address; reordering these declarations would change which
                // slot each short opcode hits.
                LocalBuilder localV = il2.DeclareLocal(type);
                LocalBuilder localReturn = il2.DeclareLocal(typeof(bool));
                LocalBuilder localOut2 = il2.DeclareLocal(typeof(bool));
                il2.Emit(OpCodes.Nop);
                il2.Emit(OpCodes.Ldarg_1);
                il2.Emit(OpCodes.Castclass, OwnerType);
                // The hook gets the address of localV and writes its value there. localV starts as
                // the default for its type, because MethodBuilder zero-initialises locals.
                il2.Emit(OpCodes.Ldloca_S, localV);
                il2.Emit(OpCodes.Ldarg_3);
                il2.Emit(OpCodes.Callvirt, NextMethod);
                il2.Emit(OpCodes.Stloc_1);
                // The typed value is boxed and stored through the ref object argument so the
                // caller receives it. The hook's bool result is then returned.
                il2.Emit(OpCodes.Ldarg_2);
                il2.Emit(OpCodes.Ldloc_0);
                il2.Emit(OpCodes.Box, type);
                il2.Emit(OpCodes.Stind_Ref);
                il2.Emit(OpCodes.Ldloc_1);
                il2.Emit(OpCodes.Stloc_2);
                il2.Emit(OpCodes.Br_S, outLabel2);
                il2.MarkLabel(outLabel2);
                il2.Emit(OpCodes.Ldloc_2);
                il2.Emit(OpCodes.Ret);
            }

            // generate fallback method
            MethodInfo FallbackMethod = ClassTools.TryGetMethod(OwnerType, Fallback, typeof(void), new List<Type> { type.MakeByRefType(), typeof(ZaldavexByteState) });
            if (FallbackMethod != null)
            {
                MethodBuilder FallbackBuilder = TypeBuilder.DefineMethod("Fallback",
                    MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig,
                    typeof(object), new Type[] { typeof(object), typeof(ZaldavexByteState) });
                ILGenerator il3 = FallbackBuilder.GetILGenerator();
                Label outLabel3 = il3.DefineLabel();
                // Follows the same pattern as Next, but the hook returns void, so the value it
                // wrote into localV2 is boxed and returned as the method result.
                LocalBuilder localV2 = il3.DeclareLocal(type);
                LocalBuilder localOut3 = il3.DeclareLocal(typeof(object));
                il3.Emit(OpCodes.Nop);
                il3.Emit(OpCodes.Ldarg_1);
                il3.Emit(OpCodes.Castclass, OwnerType);
                il3.Emit(OpCodes.Ldloca_S, localV2);
                il3.Emit(OpCodes.Ldarg_2);
                il3.Emit(OpCodes.Callvirt, FallbackMethod);
                il3.Emit(OpCodes.Nop);
                il3.Emit(OpCodes.Ldloc_0);
                il3.Emit(OpCodes.Box, type);
                il3.Emit(OpCodes.Stloc_1);
                il3.Emit(OpCodes.Br_S, outLabel3);
                il3.MarkLabel(outLabel3);
                il3.Emit(OpCodes.Ldloc_1);
                il3.Emit(OpCodes.Ret);
            }

            // No more members can be added after this call, so all overrides must be defined above
            // it.
            Type NewType = TypeBuilder.CreateType();

            ByteTangible GeneratedTangible = (ByteTangible)Activator.CreateInstance(NewType); // a ByteTangible for this property in the owning class
            // These fields are set after construction, so the generated class relies on the
            // parameterless constructor that DefineType supplies by default.
            GeneratedTangible.PropertyInfo = PropertyInfo;
            GeneratedTangible.UnderlyingType = type;
            GeneratedTangible.BaseType = BaseType;
            GeneratedTangible.HasNextFunction = NextMethod != null;
            GeneratedTangible.HasFallbackFunction = FallbackMethod != null;

            if (ChildType != null)
            {
                // The element tangible goes through the same steps with ChildType, so its hooks
                // are matched against the element type.
                GeneratedTangible.Child = GenerateTangible(ChildType);
                GeneratedTangible.Child.Parent = GeneratedTangible;
            }

            // Types are compared by identity, so sbyte, int or string fall through to the throw.
            if (BaseType == typeof(byte))
            {
                GeneratedTangible.Converter = ByteConverter;
            }
            else if (BaseType == typeof(byte[]))
            {
                GeneratedTangible.Converter = ByteArrayPredefinedConverter;
            }
            else if (BaseType == typeof(ushort))
            {
                // For example, a ushort property with IsLittleEndian true gets UInt16LEConverter,
                // and with false gets UInt16Converter.
                GeneratedTangible.Converter = IsLittleEndian ? (IByteConverter)UInt16LEConverter : UInt16Converter;
            }
            else if (BaseType == typeof(uint))
            {
                GeneratedTangible.Converter = IsLittleEndian ? (IByteConverter)UInt32LEConverter : UInt32Converter;
            }
            else if (BaseType == typeof(List<>))
            {
                GeneratedTangible.Converter = ListConverter;
            }
            else if (BaseType == typeof(ZaldavexObject))
            {
                GeneratedTangible.Converter = ZaldavexObjectConverter;
            }
            else
            {
                throw new Exception("Type " + type.ToString() + " is not known and cannot be processed");
            }

            if (GeneratedTangible.HasFallbackFunction)
            {
                // The FallbackConverter wraps the chosen converter instead of replacing it.
                GeneratedTangible.Converter = new FallbackConverter(GeneratedTangible.Converter);
            }

            // These are copied after the converter is chosen; a child tangible received the same
            // values in its own call.
            GeneratedTangible.ExpectExact = ExpectExact;
            GeneratedTangible.AllowNull = AllowNull;

            return GeneratedTangible;
        }

        /// <summary>
        /// Needs PropertyInfo to be set, like Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
