/*
 * Scans the types of three assemblies. For a resource class, it reads every static property and
 * flags any that is null; for a Control, it builds the control with its optional-argument
 * constructor and disposes it. Failures are gathered in a list, not thrown at once, so one run
 * reports all of them. The language test checks that App.Language turns a Thai text into English
 * and gives it back unchanged in Thai mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // The .resx of every resource class, form and control, and the language lookup through them.
    public class ResourceTests
    {
        /// <summary>
        /// The application library, the main program's assembly, and the assembly of the licence
        /// register form.
        /// </summary>
        static readonly Assembly[] Assemblies = { typeof(App).Assembly, typeof(CarService40.frmMain).Assembly, typeof(SytaZo.frmRegister).Assembly };

        [Fact]
        public void EveryResourceClassFormAndControlIsCreated()
        {
            List<string> failed = new List<string>();
            using (new TestDb())
            {
                // Abstract types and open generic types cannot be created, so they are skipped.
                foreach (Type t in Assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && !t.ContainsGenericParameters))
                {
                    try
                    {
                        // NonPublic is included because resource classes can be internal; the type
                        // check on the next line keeps any other static property that happens to
                        // share the name from counting.
                        PropertyInfo rm = t.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        if (rm != null && rm.PropertyType == typeof(ResourceManager))
                        {
                            // every value the class reads is in its .resx
                            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(p => p != rm && p.Name != "Culture"))
                                if (p.GetValue(null, null) == null) failed.Add(t.FullName + "." + p.Name + ": missing");
                        }
                        else if (typeof(Control).IsAssignableFrom(t))
                        {
                            // A parameterless constructor also qualifies, because All() is true
                            // for an empty parameter list; each optional parameter is passed its
                            // declared default.
                            ConstructorInfo ci = t.GetConstructors().FirstOrDefault(c => c.GetParameters().All(p => p.IsOptional));
                            if (ci != null) ((Control)ci.Invoke(ci.GetParameters().Select(p => p.DefaultValue).ToArray())).Dispose();
                        }
                    }
                    catch (Exception e)
                    {
                        // Invoke wraps a constructor's exception in TargetInvocationException, so
                        // the innermost exception is recorded for its real type and message.
                        Exception b = e.GetBaseException();
                        failed.Add(t.FullName + ": " + b.GetType().Name + " " + b.Message);
                    }
                }
                // the one screen whose constructor needs its row: a new promotion, as uCustomerType opens it
                DataTable dt = new DataTable();
                // Column types match the values added on the row below.
                foreach (string c in new[] { "DiscountID", "ProductID", "CustomerTypeID" }) dt.Columns.Add(c, typeof(int));
                foreach (string c in new[] { "ProductCode", "ProductName", "UnitName" }) dt.Columns.Add(c, typeof(string));
                new uDiscountPromotion(dt.Rows.Add(0, 1, 1, "P1", "น้ำมันเครื่อง", "ขวด")).Dispose();
            }
            // A single assert reports every recorded failure together.
            Assert.Empty(failed);
        }

        [Fact]
        public void LanguageLooksAThaiTextUpInTheCommonTexts()
        {
            try
            {
                // In English the Thai text acts as the key; in Thai the same text comes back
                // unchanged.
                Config.Language = Config.eLanguage.English;
                Assert.Equal("Avg Price", App.Language.GetString("ราคาเฉลี่ย"));
                Config.Language = Config.eLanguage.Thai;
                Assert.Equal("ราคาเฉลี่ย", App.Language.GetString("ราคาเฉลี่ย"));
            }
            finally
            {
                Config.Language = Config.eLanguage.Thai;
            }
        }
    }
}
