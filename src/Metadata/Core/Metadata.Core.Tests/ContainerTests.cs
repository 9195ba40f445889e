/*
 * Tests the container tree. Add links parent and root and builds paths separated by slashes. Get
 * searches the whole tree without regard to case, by name, path or alias value, and GetAllFields
 * collects only fields. A field's Dependencies list keeps its name look-up in step with removals.
 * BuildForm supplies the shared three-level tree of Root, Group and Field, with Field carrying the
 * alias FLD_COL.
 */
using System.Collections.Generic;
using com.zalronex.coreext.metadata.core;
using Xunit;

namespace com.zalronex.coreext.metadata.core.tests
{
    public class ContainerTests
    {
        private static Container BuildForm(out Container pGroup, out Field pField)
        {
            var root = new Container { Name = "Root" };
            pGroup = (Container)root.Add(new Container { Name = "Group" });
            pField = (Field)pGroup.Add(new Field { Name = "Field" });
            pField.Alias["db"] = "FLD_COL";
            return root;
        }

        [Fact]
        public void Add_BuildsTreeWithParentPathAndRoot()
        {
            var root = BuildForm(out var group, out var field);

            Assert.Same(group, field.Parent);
            Assert.Same(root, group.Parent);
            Assert.Equal("/Root/Group/Field", field.Path);
            // The root's path is just its own name after a slash, and its Root is itself.
            Assert.Equal("/Root", root.Path);
            Assert.Same(root, field.Root);
            Assert.Same(root, root.Root);
        }

        [Fact]
        public void Get_FindsByNamePathAliasAndSelf()
        {
            var root = BuildForm(out var group, out var field);

            Assert.Same(field, root.Get("FIELD"));
            Assert.Same(field, root.Get("/root/group/field"));
            Assert.Same(field, root.Get("FLD_COL"));
            Assert.Same(group, root.Get("group"));
            Assert.Same(root, root.Get("Root"));
            Assert.Null(root.Get("Missing"));
            // Alias look-up matches the alias value FLD_COL, not the key db, so the key finds
            // nothing.
            Assert.Null(root.Get("db"));
        }

        [Fact]
        public void GetAllFields_ListsFieldsOfNestedContainersOnly()
        {
            var root = BuildForm(out var group, out var field);
            var list = (ListField)root.Add(new ListField { Name = "List" });
            root.Add(new Component { Name = "Plain" });
            group.Add(new Container { Name = "Empty" });

            // Field comes before List because Group precedes List among Root's children. The plain
            // Component and the empty container add nothing, and a container with no children
            // gives an empty list.
            Assert.Equal(new List<Component> { field, list }, root.GetAllFields());
            Assert.Empty(new Container().GetAllFields());
        }

        [Fact]
        public void AddDependency_CreatesListLookedUpByName()
        {
            BuildForm(out var group, out var field);
            // Dependencies stays null until the first AddDependency, which returns its argument
            // and accepts a container as well as a field.
            Assert.Null(field.Dependencies);

            var other = new Field { Name = "Other" };
            Assert.Same(other, field.AddDependency(other));
            field.AddDependency(group);

            Assert.Equal(2, field.Dependencies.Count);
            Assert.Same(other, field.Dependencies["OTHER"]);
            Assert.True(field.Dependencies.Contains("group"));
            Assert.Null(field.Dependencies["Missing"]);
            Assert.False(field.Dependencies.Contains("Missing"));
        }

        [Fact]
        public void Dependencies_RemoveRemoveAtAndClearDropTheName()
        {
            var field = new Field { Name = "Field" };
            var a = field.AddDependency(new Field { Name = "A" });
            field.AddDependency(new Field { Name = "B" });
            field.AddDependency(new Field { Name = "C" });

            field.Dependencies.Remove(a);
            Assert.False(field.Dependencies.Contains("A"));
            // After A is removed, B sits at index 0, so RemoveAt drops B and leaves C first; the
            // name look-up must forget each removed entry.
            field.Dependencies.RemoveAt(0);
            Assert.Null(field.Dependencies["B"]);
            Assert.Equal("C", field.Dependencies[0].Name);
            field.Dependencies.Clear();
            Assert.False(field.Dependencies.Contains("C"));
            Assert.Equal(0, field.Dependencies.Count);
        }
    }
}
