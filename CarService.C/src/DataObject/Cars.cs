/*
 * Typed view of one car record: registration, make, colour, engine and chassis numbers, owning
 * customer and picture, each property mapped to the column of the same name. The only constructor
 * loads the schema for the runtime type name, so a subclass would get its own name's schema. Reads
 * pass through GetValue, while writes bypass it and assign _dr directly.
 */
using System;
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class Cars : Base
    {
        public Cars()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int CarID
        {
            get { return (int)this.GetValue("CarID"); }
            set { _dr["CarID"] = value; }
        }
        internal string CarRegistration
        {
            get { return (string)this.GetValue("CarRegistration"); }
            set { _dr["CarRegistration"] = value; }
        }
        internal string Brand
        {
            get { return (string)this.GetValue("Brand"); }
            set { _dr["Brand"] = value; }
        }
        internal string Model
        {
            get { return (string)this.GetValue("Model"); }
            set { _dr["Model"] = value; }
        }
        internal string Color
        {
            get { return (string)this.GetValue("Color"); }
            set { _dr["Color"] = value; }
        }
        internal string Province
        {
            get { return (string)this.GetValue("Province"); }
            set { _dr["Province"] = value; }
        }
        internal string EngineNo
        {
            get { return (string)this.GetValue("EngineNo"); }
            set { _dr["EngineNo"] = value; }
        }
        internal string ChassisNo
        {
            get { return (string)this.GetValue("ChassisNo"); }
            set { _dr["ChassisNo"] = value; }
        }
        /// <summary>
        /// Int32 is the same type as int, so this cast behaves like the other integer properties.
        /// </summary>
        internal int CustomerID
        {
            get { return (Int32)this.GetValue("CustomerID"); }
            set { _dr["CustomerID"] = value; }
        }
        /// <summary>
        /// Picture is held as a string value, unlike the byte array Logo in System_Setting.
        /// </summary>
        internal string Picture
        {
            get { return (string)this.GetValue("Picture"); }
            set { _dr["Picture"] = value; }
        }
    }
}
