// namespaces that the library's files name in `using` lines and that hold nothing here
namespace Core.Common.Datasources { }
namespace Core.Common.Model.Common { }
namespace Core.Common.Exceptions { }
namespace Core.Services { }
namespace SYRENIA.Admin { }
namespace SYRENIA.BookTransaction { }
namespace SYRENIA.Client.Common.Model.Views { }
namespace SYRENIA.Client.Common.Services.TokenAuth { }
namespace SYRENIA.Client.Common.EnumsAr { }
