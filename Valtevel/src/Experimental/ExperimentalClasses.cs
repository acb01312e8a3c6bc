/*
 * Declares persistent entity classes, with their table, column, key, list and reference roles set
 * by Db attributes. Student, SubStudent and SubSubStudent all name the Students table, and each
 * subclass adds a Filter on studentTypeId. Brand, Driver, Manufacturer, Owner and Vehicle form a
 * second model in which Vehicle links to the other classes through reference and list properties.
 */
using System.Collections.Generic;
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Experimental.Model;

namespace Valtevel.Experimental {
    // Experimental Classes

    [DbTable(Name = "Students")]
    public class Student : PersistentObject {
        [DbPrimaryKey] public int Id { get; set; }

        [DbColumn] public string StudentProp { get; set; }

        /// <summary>
        /// The subclasses' Filter texts compare the studentTypeId column, so this value tells their
        /// rows apart within the shared Students table.
        /// </summary>
        [DbColumn] public int StudentTypeId { get; set; }
    }

    /// <summary>
    /// Shares the Students table with Student and adds its own column, with a Filter that selects
    /// studentTypeId 1.
    /// </summary>
    [DbTable(Name = "Students", Filter = "studentTypeId = 1")]
    public class SubStudent : Student {
        [DbColumn] public string SubStudentProp { get; set; }
    }

    /// <summary>
    /// Derives from SubStudent but filters on studentTypeId 2, so its filter does not narrow its
    /// parent's filter.
    /// </summary>
    [DbTable(Name = "Students", Filter = "studentTypeId = 2")]
    public class SubSubStudent : SubStudent {
        [DbColumn] public string SubSubStudentProp { get; set; }

        [DbColumn] public string AfterCreateProp { get; set; }

        [DbColumn] public string DanielProp { get; set; }

        [DbColumn] public string GerritProp { get; set; }

        /// <summary>
        /// Marked as a reference to a Driver rather than as a plain column.
        /// </summary>
        [DbReference]
        public Driver Driver { get; set; }
    }
}

namespace Valtevel.Experimental.Model {
    [DbTable]
    public class Brand : PersistentObject {
        [DbPrimaryKey]
        public int Id { get; set; }
        [DbColumn]
        public string Name { get; set; }
        [DbColumn]
        public int Value { get; set; }
    }

    [DbTable]
    public class Driver : PersistentObject {
        [DbPrimaryKey]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }
    }

    [DbTable]
    public class Manufacturer : PersistentObject {
        [DbPrimaryKey]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }
    }

    [DbTable]
    public class Owner : PersistentObject {
        [DbPrimaryKey]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        /// <summary>
        /// Paired with Vehicle.Owners, so owners and vehicles list each other.
        /// </summary>
        [DbList]
        public List<Vehicle> Vehicles { get; set; }
    }

    [DbTable]
    public class Vehicle : PersistentObject {
        [DbPrimaryKey]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Color { get; set; }

        [DbColumn]
        public decimal Price { get; set; }

        [DbColumn]
        public int Width { get; set; }

        [DbColumn]
        public int Height { get; set; }

        [DbColumn]
        public int HorsePower { get; set; }

        [DbList]
        public Brand Brand { get; set; }

        [DbList]
        public List<Owner> Owners { get; set; }

        [DbReference]
        public Manufacturer Manufacturer { get; set; }

        [DbList]
        public Driver Driver { get; set; }

        /// <summary>
        /// File comes from Valtevel.Core.Model.FileSystem, and this attribute names a DataManager
        /// for the reference.
        /// </summary>
        [DbReference(DataManager = "PAN")]
        public File File { get; set; }
    }
}
