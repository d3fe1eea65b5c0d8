/*
 * Named axis whose float Value callers set and read.
 */
namespace CnControls
{
    public class VirtualAxis
    {
        public VirtualAxis(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public float Value { get; set; }
    }
}
