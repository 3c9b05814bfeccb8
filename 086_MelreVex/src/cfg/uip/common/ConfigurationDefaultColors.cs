using System.Drawing;

namespace cfg.uip.common
{
    /// <summary>
    /// Cores com que os controlos ligados indicam a origem do valor do parâmetro (e a legenda do
    /// ecrã de configuração as explica).
    /// </summary>
    public static class ConfigurationDefaultColors
    {
        /// <summary>
        /// Cor de um valor herdado de um contexto superior.
        /// </summary>
        public static readonly Color InheritedValue = Color.LightSteelBlue;

        /// <summary>
        /// Cor de um valor por omissão (nenhum contexto o definiu).
        /// </summary>
        public static readonly Color DefaultValue = Color.LightYellow;
    }
}
