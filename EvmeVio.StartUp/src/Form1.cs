namespace EvmeVio.StartUp
{
    public partial class Form1
    {
    }
}
