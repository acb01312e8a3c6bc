/*
 * Stores text settings keyed by user, type, category, ident and organisation id, with typed
 * accessors that parse or format through Value. Get reads from the nested Globals.Properties
 * lookup. GetProperty loads one row, creates and saves it with a default when it is missing, and
 * keeps it in a static dictionary that nothing here clears. Assigning Value escapes backslashes
 * and saves at once, so every typed setter persists through it.
 */
using System;
using System.Collections.Generic;
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
	[DbTable(Name="CfgProperties")]
	public class CfgProperty : PersistentObject
	{
		/// <summary>
		/// Returns Value, so a property can be passed where a string is expected; a null property
		/// throws.
		/// </summary>
		public static implicit operator string(CfgProperty property) { return property.Value; }
        
        public static string Get(string type, string category, string ident) { return Globals.Properties[type][category][ident].Value; }

        public static void Set(string type, string category, string ident, string value, bool userMayOverride)
        {
            var p = Globals.DataManager.Create<CfgProperty>(true);
            p.UserId = 0;
            p.Type = type;
            p.Category = category;
            p.Ident = ident;
            p.Refresh(true);
            p.MayOverride = userMayOverride;
            p.Value = value;
            p.Save(0);
        }

        private static Dictionary<string, CfgProperty> sm_PropertyCache = new Dictionary<string, CfgProperty>();

        public static CfgProperty GetProperty(int userId, string type, string category, string ident, string defaultValue = null)
        {
            // The cache key joins the four parts, so user 5, type Gui, category Grid and ident
            // Width give 5=>Gui=>Grid=>Width; OrganisationId is not part of it.
            string s = string.Format("{0}=>{1}=>{2}=>{3}", userId, type, category, ident);
            if (!sm_PropertyCache.ContainsKey(s))
            {
                // Single quotes in the text parts are doubled, so each stays one SQL literal.
                CfgProperty p = Globals.DataManager.GetEntityWhere<CfgProperty>(string.Format("userId = {0} AND type = '{1}' AND category = '{2}' AND ident = '{3}'", userId, type?.Replace("'", "''"), category?.Replace("'", "''"), ident?.Replace("'", "''")));
                if (p == null)
                {
                    p = Globals.DataManager.Create<CfgProperty>(true);
                    p.UserId = userId;
                    p.Type = type;
                    p.Category = category;
                    p.Ident = ident;
                    p.Value = defaultValue;
                    p.Save(0);
                }
                sm_PropertyCache[s] = p;
            }
            return sm_PropertyCache[s];
        }
        /// <summary>
        /// Bool defaults become True or False, the exact text that BoolValue compares against.
        /// </summary>
        public static CfgProperty GetProperty(int userId, string type, string category, string ident, bool defaultValue) => GetProperty(userId, type, category, ident, defaultValue ? "True" : "False");
		[DbColumn(IsPrimaryKey = true)]
		public int UserId {get; set;} 
		
		[DbColumn(IsPrimaryKey = true)]
		public string Type {get; set;} 
		
		[DbColumn(IsPrimaryKey = true)]
		public string Category {get; set;} 
		
		[DbColumn(IsPrimaryKey = true)]
		public string Ident {get; set;} 
		
		[DbColumn(Name = "value")]
		private string _Value {get; set;} 
		
		[DbColumn]
		public bool MayOverride {get; set;} 

		[DbColumn(IsPrimaryKey=true)]
		public int OrganisationId {get; set;} = -1;

		public Organisation Organisation
		{
			get { return DataManager.Get<Organisation>(OrganisationId); }
			set { OrganisationId = value != null ? value.Id : -1; }
		}

        public string TranslatedType => Globals.Translator.Translate(Type);
        public string TranslatedCategory => Globals.Translator.Translate(Category);
        public string TranslatedIdent => Globals.Translator.Translate(Ident);

		public string Value 
		{ 
			get
			{
				// Backslashes are held in storage as the @BACK_SLASH@ placeholder: C:\Temp is
				// stored as C:@BACK_SLASH@Temp and read back unchanged.
				return _Value == null ? null : _Value.Replace("@BACK_SLASH@", "\\");
			}
			set
			{
				_Value = value == null ? null : value.Replace("\\", "@BACK_SLASH@");
				
				Save();
			}
		}


		
		public int IntValue 
		{ 
			get 
			{
				// Null reads as 0; commas become dots before int.Parse.
				return Value == null ? 0 : int.Parse(Value.Replace(",", "."));
			}
			set 
			{
				Value = value.ToString();
				
				Save();
			}
		}

		public int? IntXValue 
		{ 
			get 
			{
				return string.IsNullOrEmpty(Value) ? (int?)null : int.Parse(Value.Replace(",", "."));
			}
			set 
			{
				Value = value.HasValue ? value.ToString() : null;
				
				Save();
			}
		}

		
		
		public DateTime DateTimeValue 
		{ 
			get 
			{
				// Null reads as the current time; both parsing and ToString use the current
				// culture.
				return Value == null ? DateTime.Now : DateTime.Parse(Value);
			}
			set 
			{
				Value = value.ToString();
				
				Save();
			}
		}


		
		public double DoubleValue 
		{ 
			get 
			{
				return Value == null ? 0 : double.Parse(Value);
			}
		}

		public float FloatValue 
		{ 
			get 
			{
				var res = Value == null ? 0 : float.Parse(Value);
				
				return res;
				
			}
		}



		public bool BoolValue 
		{ 
			get 
			{
				// Only the exact text True reads as true; null, true in lower case or any other
				// text reads as false.
				return Value == "True";
			}
			set 
			{
				Value = value ? "True" : "False";
				
				Save();
			}
		}
		
		public void SetValue(string value)
		{
			Value = value;
			
			
			
			Save();
		}
	}
}
