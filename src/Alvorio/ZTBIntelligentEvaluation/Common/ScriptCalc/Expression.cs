using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc
{
    /// <summary>
    /// Internal class for storing commands in an array
    /// </summary>
    internal struct Commands
    {
        public string command;
        public Token tok;
        public Commands(string cmd, Token tok)
        {
            this.command = cmd;
            this.tok = tok;
        }
    }

    /// <summary>
    /// This class stores a variable.
    /// </summary>
    public class variable
    {
        #region variables
        private string name;
        private object val;
        private Type type;
        #endregion

        #region constructors
        /// <summary>
        /// Default constructor, creates an empty variable.
        /// </summary>
        public variable()
        {
            name = "";
        }

        /// <summary>
        /// Creates a variable.
        /// </summary>
        /// <param name="name">Name of the variable</param>
        /// <param name="val">Value of the variable</param>
        public variable(string name, object val)
        {
            // Names are stored lowercased so that Variables.Add files them under a lowercase key.
            // A null name throws here; an empty name stays empty.
            if (name != "")
                this.name = name.ToLower();
            else
                this.name = "";
            // A null value leaves Type null.
            if (val != null)
                this.type = val.GetType();
            this.val = val;
        }
        #endregion

        #region properties
        /// <summary>
        /// The name of the variable.
        /// </summary>
        public string Name
        {
            get { return name; }
        }
        /// <summary>
        /// The value of the variable.
        /// </summary>
        public object Val
        {
            get { return val; }
            // Setting Val does not update Type, so Type keeps the type given at construction or
            // through its own setter.
            set
            {
                val = value;
            }
        }

        /// <summary>
        /// The type of the variable's value.
        /// </summary>
        public Type Type
        {
            get { return type; }
            set { type = value; }
        }
        #endregion
    }

    /// <summary>
    /// This class stores variables.
    /// </summary>
    public class Variables : Hashtable
    {
        #region constructors
        /// <summary>
        /// Initiates the variable hashtable
        /// </summary>
        public Variables() { }
        #endregion

        #region properties
        /// <summary>
        /// This is the main property of this class. Given a variable name 
        /// you can retrive the variable from the collection.
        /// </summary>
        public variable this[string name]
        {
            // The key is used as given, so a mixed-case name will not find a variable stored by
            // Add.
            get { return (variable)base[name]; }
            set { base[name] = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Adds a variable to the collection.
        /// </summary>
        /// <param name="var">A variable to add</param>
        public void Add(variable var)
        {
            // Hashtable.Add throws on a duplicate key, and names differing only in case collide,
            // e.g. "X" and "x".
            this.Add(var.Name.ToLower(), var);
        }

        /// <summary>
        /// Remove a variable from the collection.
        /// </summary>
        /// <param name="name">The name of the variable to remove.</param>
        public void Remove(string name)
        {
            // The name is not lowercased here, and a missing key is ignored.
            base.Remove(name);
        }
        #endregion
    }
}
