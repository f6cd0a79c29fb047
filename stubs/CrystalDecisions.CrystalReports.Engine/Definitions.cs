// Stand-in for Crystal Reports' report engine (see ReportDocument.cs): the report and data definitions.
// Without a rendered layout a report has no sections or report objects; its parameter fields are the ones
// given values through SetParameterValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDefinition
    {
        private readonly Sections _sections = new Sections();
        private readonly ReportObjects _reportObjects = new ReportObjects();

        public Sections Sections { get { return _sections; } }
        public ReportObjects ReportObjects { get { return _reportObjects; } }
    }

    public class Sections : IEnumerable
    {
        private readonly List<Section> _items = new List<Section>();

        public Section this[int index] { get { return _items[index]; } }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class Section
    {
        private readonly ReportObjects _reportObjects = new ReportObjects();

        public ReportObjects ReportObjects { get { return _reportObjects; } }
    }

    public class ReportObjects : IEnumerable
    {
        private readonly List<ReportObject> _items = new List<ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                ReportObject o = _items.Find(x => x.Name == name);
                if (o == null) throw new IndexOutOfRangeException("No report object named " + name + ".");
                return o;
            }
        }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public enum ReportObjectKind
    {
        FieldObject,
        TextObject,
        BoxObject,
        LineObject
    }

    public abstract class ReportObject
    {
        public string Name { get; internal set; }
        public abstract ReportObjectKind Kind { get; }
    }

    public class FieldObject : ReportObject
    {
        public override ReportObjectKind Kind { get { return ReportObjectKind.FieldObject; } }
        public Color Color { get; set; }
        private Font _font;
        /// <summary>
        /// The font is only stored and nothing reads it, so it changes no output, unlike Crystal
        /// Reports, where ApplyFont sets the font the object is rendered with.
        /// </summary>
        public void ApplyFont(Font font) { _font = font; }
    }

    public class TextObject : ReportObject
    {
        public override ReportObjectKind Kind { get { return ReportObjectKind.TextObject; } }
        public Color Color { get; set; }
        private Font _font;
        public void ApplyFont(Font font) { _font = font; }
    }

    public class BoxObject : ReportObject
    {
        private readonly Border _border = new Border();
        public override ReportObjectKind Kind { get { return ReportObjectKind.BoxObject; } }
        public Border Border { get { return _border; } }
    }

    public class LineObject : ReportObject
    {
        private readonly Border _border = new Border();
        public override ReportObjectKind Kind { get { return ReportObjectKind.LineObject; } }
        public Border Border { get { return _border; } }
    }

    public class Border
    {
        public Color BorderColor { get; set; }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions _parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields { get { return _parameterFields; } }
    }

    public class ParameterFieldDefinitions : IEnumerable
    {
        private readonly List<ParameterFieldDefinition> _items = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index] { get { return _items[index]; } }

        internal void Add(ParameterFieldDefinition field) { _items.Add(field); }
        internal void Clear() { _items.Clear(); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name) { Name = name; }

        public string Name { get; private set; }
    }
}
