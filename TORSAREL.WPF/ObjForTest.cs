using System.Collections.ObjectModel;

namespace TORSAREL.WPF
{
    /// <summary>
    /// A node of the sample tree that UCDepartmentInfoList shows: a post held by a person, at a
    /// level of the tree, with the nodes under it in Children.
    /// </summary>
    public class ObjForTest
    {
        private ObservableCollection<ObjForTest> _children = new ObservableCollection<ObjForTest>();

        public ObjForTest(string post, string name, int age, string sex, int level)
        {
            Post = post;
            Name = name;
            Age = age;
            Sex = sex;
            Level = level;
        }

        public string Post { get; private set; }
        public string Name { get; private set; }
        public int Age { get; private set; }
        public string Sex { get; private set; }
        public int Level { get; private set; }

        public ObservableCollection<ObjForTest> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// The tree shows each node through this text.
        /// </summary>
        public override string ToString()
        {
            return Post + " " + Name + " (" + Age + ", " + Sex + ")";
        }
    }
}
