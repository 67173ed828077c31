namespace SAS.Idioma
{
}

namespace SAS.Herramientas
{
}
