/*
 * On first access through Singleton, loads the live sandbox ver.json and then the data meta it
 * names.
 */
namespace Fennetro.Resource
{
    /// <summary>
    /// The live (sandbox) ver config and its data meta.
    /// </summary>
    public class AssetsConfigManger : Singleton<AssetsConfigManger>
    {
        private AssetsVersionConfig m_AssetsVerConfig = new AssetsVersionConfig();
        public AssetsVersionConfig AssetsVerConfig
        {
            get => m_AssetsVerConfig;
            // Replacing the config does not re-read any meta.
            set => m_AssetsVerConfig = value;
        }

        //沙盒ver配置地址
        public string SandBoxVerFilePath => AssetDomain.Sandbox(AssetDomain.VerConfigName);

        public override void OnInstance()
        {
            base.OnInstance();
            // Must run before ParseMetaConfig, which takes datametapath from it; with no ver.json
            // that path is empty and the meta stays empty.
            m_AssetsVerConfig.InitVerConfig(SandBoxVerFilePath, false);
            m_AssetsVerConfig.ParseMetaConfig(true, false);
        }
    }
}
