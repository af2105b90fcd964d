/*
 * Bundles the shared icons, open file, configuration, colours, templates and an ink-control flag
 * as public fields.
 */
namespace TreNotesM;

class CommonData {
    public ItemIcons Icons;
    public DataFile CurFile;
    public Configs AppConf;
    public StdColours Colours;
    public ItemTemplates Templates;
    public bool InkCtrlLoaded;
}
