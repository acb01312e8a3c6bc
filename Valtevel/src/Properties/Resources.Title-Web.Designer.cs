namespace Valtevel.Properties {
    /// <summary>
    ///  Uma classe de recurso fortemente tipada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente.
    // Com a opção /str especificada, execute ResGen novamente.
    public partial class Resources {
        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Title_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Title_32x32 {
            get {
                object obj = ResourceManager.GetObject("Title_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toc_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toc_16x16 {
            get {
                object obj = ResourceManager.GetObject("Toc_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toc_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toc_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toc_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Today_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Today_16x16 {
            get {
                object obj = ResourceManager.GetObject("Today_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Today_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Today_32x32 {
            get {
                object obj = ResourceManager.GetObject("Today_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toll_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toll_16x16 {
            get {
                object obj = ResourceManager.GetObject("Toll_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toll_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toll_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toll_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tonality_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tonality_16x16 {
            get {
                object obj = ResourceManager.GetObject("Tonality_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tonality_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tonality_32x32 {
            get {
                object obj = ResourceManager.GetObject("Tonality_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TouchApp_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TouchApp_16x16 {
            get {
                object obj = ResourceManager.GetObject("TouchApp_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TouchApp_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TouchApp_32x32 {
            get {
                object obj = ResourceManager.GetObject("TouchApp_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toys_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toys_16x16 {
            get {
                object obj = ResourceManager.GetObject("Toys_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Toys_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Toys_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toys_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrackChanges_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrackChanges_16x16 {
            get {
                object obj = ResourceManager.GetObject("TrackChanges_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrackChanges_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrackChanges_32x32 {
            get {
                object obj = ResourceManager.GetObject("TrackChanges_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Traffic_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Traffic_16x16 {
            get {
                object obj = ResourceManager.GetObject("Traffic_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Traffic_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Traffic_32x32 {
            get {
                object obj = ResourceManager.GetObject("Traffic_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Train_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Train_16x16 {
            get {
                object obj = ResourceManager.GetObject("Train_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Train_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Train_32x32 {
            get {
                object obj = ResourceManager.GetObject("Train_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tram_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tram_16x16 {
            get {
                object obj = ResourceManager.GetObject("Tram_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tram_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tram_32x32 {
            get {
                object obj = ResourceManager.GetObject("Tram_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TransferWithinAStation_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TransferWithinAStation_16x16 {
            get {
                object obj = ResourceManager.GetObject("TransferWithinAStation_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TransferWithinAStation_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TransferWithinAStation_32x32 {
            get {
                object obj = ResourceManager.GetObject("TransferWithinAStation_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Transform_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Transform_16x16 {
            get {
                object obj = ResourceManager.GetObject("Transform_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Transform_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Transform_32x32 {
            get {
                object obj = ResourceManager.GetObject("Transform_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Translate_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Translate_16x16 {
            get {
                object obj = ResourceManager.GetObject("Translate_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Translate_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Translate_32x32 {
            get {
                object obj = ResourceManager.GetObject("Translate_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingDown_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingDown_16x16 {
            get {
                object obj = ResourceManager.GetObject("TrendingDown_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingDown_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingDown_32x32 {
            get {
                object obj = ResourceManager.GetObject("TrendingDown_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingFlat_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingFlat_16x16 {
            get {
                object obj = ResourceManager.GetObject("TrendingFlat_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingFlat_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingFlat_32x32 {
            get {
                object obj = ResourceManager.GetObject("TrendingFlat_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingUp_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingUp_16x16 {
            get {
                object obj = ResourceManager.GetObject("TrendingUp_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TrendingUp_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TrendingUp_32x32 {
            get {
                object obj = ResourceManager.GetObject("TrendingUp_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tune_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tune_16x16 {
            get {
                object obj = ResourceManager.GetObject("Tune_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tune_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tune_32x32 {
            get {
                object obj = ResourceManager.GetObject("Tune_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TurnedIn_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TurnedIn_16x16 {
            get {
                object obj = ResourceManager.GetObject("TurnedIn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TurnedIn_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TurnedIn_32x32 {
            get {
                object obj = ResourceManager.GetObject("TurnedIn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TurnedInNot_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TurnedInNot_16x16 {
            get {
                object obj = ResourceManager.GetObject("TurnedInNot_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado TurnedInNot_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap TurnedInNot_32x32 {
            get {
                object obj = ResourceManager.GetObject("TurnedInNot_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tv_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tv_16x16 {
            get {
                object obj = ResourceManager.GetObject("Tv_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Tv_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Tv_32x32 {
            get {
                object obj = ResourceManager.GetObject("Tv_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Unarchive_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Unarchive_16x16 {
            get {
                object obj = ResourceManager.GetObject("Unarchive_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Unarchive_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Unarchive_32x32 {
            get {
                object obj = ResourceManager.GetObject("Unarchive_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Undo_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Undo_16x16 {
            get {
                object obj = ResourceManager.GetObject("Undo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Undo_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Undo_32x32 {
            get {
                object obj = ResourceManager.GetObject("Undo_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado UnfoldLess_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap UnfoldLess_16x16 {
            get {
                object obj = ResourceManager.GetObject("UnfoldLess_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado UnfoldLess_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap UnfoldLess_32x32 {
            get {
                object obj = ResourceManager.GetObject("UnfoldLess_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado UnfoldMore_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap UnfoldMore_16x16 {
            get {
                object obj = ResourceManager.GetObject("UnfoldMore_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado UnfoldMore_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap UnfoldMore_32x32 {
            get {
                object obj = ResourceManager.GetObject("UnfoldMore_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Update_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Update_16x16 {
            get {
                object obj = ResourceManager.GetObject("Update_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Update_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Update_32x32 {
            get {
                object obj = ResourceManager.GetObject("Update_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Usb_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Usb_16x16 {
            get {
                object obj = ResourceManager.GetObject("Usb_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Usb_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Usb_32x32 {
            get {
                object obj = ResourceManager.GetObject("Usb_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerifiedUser_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerifiedUser_16x16 {
            get {
                object obj = ResourceManager.GetObject("VerifiedUser_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerifiedUser_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerifiedUser_32x32 {
            get {
                object obj = ResourceManager.GetObject("VerifiedUser_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignBottom_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignBottom_16x16 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignBottom_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignBottom_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignBottom_32x32 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignBottom_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignCenter_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignCenter_16x16 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignCenter_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignCenter_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignCenter_32x32 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignCenter_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignTop_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignTop_16x16 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignTop_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VerticalAlignTop_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VerticalAlignTop_32x32 {
            get {
                object obj = ResourceManager.GetObject("VerticalAlignTop_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Vibration_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Vibration_16x16 {
            get {
                object obj = ResourceManager.GetObject("Vibration_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Vibration_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Vibration_32x32 {
            get {
                object obj = ResourceManager.GetObject("Vibration_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoCall_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoCall_16x16 {
            get {
                object obj = ResourceManager.GetObject("VideoCall_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoCall_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoCall_32x32 {
            get {
                object obj = ResourceManager.GetObject("VideoCall_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Videocam_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Videocam_16x16 {
            get {
                object obj = ResourceManager.GetObject("Videocam_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Videocam_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Videocam_32x32 {
            get {
                object obj = ResourceManager.GetObject("Videocam_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideocamOff_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideocamOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("VideocamOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideocamOff_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideocamOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("VideocamOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideogameAsset_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideogameAsset_16x16 {
            get {
                object obj = ResourceManager.GetObject("VideogameAsset_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideogameAsset_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideogameAsset_32x32 {
            get {
                object obj = ResourceManager.GetObject("VideogameAsset_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoLabel_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoLabel_16x16 {
            get {
                object obj = ResourceManager.GetObject("VideoLabel_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoLabel_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoLabel_32x32 {
            get {
                object obj = ResourceManager.GetObject("VideoLabel_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoLibrary_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoLibrary_16x16 {
            get {
                object obj = ResourceManager.GetObject("VideoLibrary_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VideoLibrary_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VideoLibrary_32x32 {
            get {
                object obj = ResourceManager.GetObject("VideoLibrary_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewAgenda_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewAgenda_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewAgenda_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewAgenda_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewAgenda_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewAgenda_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewArray_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewArray_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewArray_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewArray_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewArray_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewArray_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewCarousel_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewCarousel_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewCarousel_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewCarousel_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewCarousel_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewCarousel_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewColumn_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewColumn_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewColumn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewColumn_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewColumn_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewColumn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewComfy_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewComfy_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewComfy_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewComfy_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewComfy_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewComfy_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewCompact_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewCompact_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewCompact_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewCompact_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewCompact_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewCompact_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewDay_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewDay_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewDay_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewDay_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewDay_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewDay_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewHeadline_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewHeadline_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewHeadline_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewHeadline_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewHeadline_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewHeadline_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewList_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewList_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewList_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewList_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewList_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewList_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewModule_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewModule_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewModule_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewModule_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewModule_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewModule_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewQuilt_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewQuilt_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewQuilt_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewQuilt_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewQuilt_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewQuilt_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewStream_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewStream_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewStream_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewStream_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewStream_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewStream_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewWeek_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewWeek_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewWeek_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado ViewWeek_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap ViewWeek_32x32 {
            get {
                object obj = ResourceManager.GetObject("ViewWeek_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Vignette_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Vignette_16x16 {
            get {
                object obj = ResourceManager.GetObject("Vignette_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Vignette_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Vignette_32x32 {
            get {
                object obj = ResourceManager.GetObject("Vignette_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Visibility_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Visibility_16x16 {
            get {
                object obj = ResourceManager.GetObject("Visibility_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Visibility_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Visibility_32x32 {
            get {
                object obj = ResourceManager.GetObject("Visibility_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VisibilityOff_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VisibilityOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("VisibilityOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VisibilityOff_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VisibilityOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("VisibilityOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VoiceChat_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VoiceChat_16x16 {
            get {
                object obj = ResourceManager.GetObject("VoiceChat_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VoiceChat_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VoiceChat_32x32 {
            get {
                object obj = ResourceManager.GetObject("VoiceChat_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Voicemail_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Voicemail_16x16 {
            get {
                object obj = ResourceManager.GetObject("Voicemail_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Voicemail_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Voicemail_32x32 {
            get {
                object obj = ResourceManager.GetObject("Voicemail_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeDown_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeDown_16x16 {
            get {
                object obj = ResourceManager.GetObject("VolumeDown_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeDown_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeDown_32x32 {
            get {
                object obj = ResourceManager.GetObject("VolumeDown_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeMute_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeMute_16x16 {
            get {
                object obj = ResourceManager.GetObject("VolumeMute_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeMute_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeMute_32x32 {
            get {
                object obj = ResourceManager.GetObject("VolumeMute_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeOff_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("VolumeOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeOff_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("VolumeOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeUp_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeUp_16x16 {
            get {
                object obj = ResourceManager.GetObject("VolumeUp_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VolumeUp_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VolumeUp_32x32 {
            get {
                object obj = ResourceManager.GetObject("VolumeUp_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VpnKey_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VpnKey_16x16 {
            get {
                object obj = ResourceManager.GetObject("VpnKey_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VpnKey_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VpnKey_32x32 {
            get {
                object obj = ResourceManager.GetObject("VpnKey_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VpnLock_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VpnLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("VpnLock_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado VpnLock_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap VpnLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("VpnLock_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Wallpaper_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Wallpaper_16x16 {
            get {
                object obj = ResourceManager.GetObject("Wallpaper_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Wallpaper_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Wallpaper_32x32 {
            get {
                object obj = ResourceManager.GetObject("Wallpaper_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Warning_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Warning_16x16 {
            get {
                object obj = ResourceManager.GetObject("Warning_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Warning_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Warning_32x32 {
            get {
                object obj = ResourceManager.GetObject("Warning_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Watch_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Watch_16x16 {
            get {
                object obj = ResourceManager.GetObject("Watch_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Watch_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Watch_32x32 {
            get {
                object obj = ResourceManager.GetObject("Watch_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WatchLater_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WatchLater_16x16 {
            get {
                object obj = ResourceManager.GetObject("WatchLater_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WatchLater_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WatchLater_32x32 {
            get {
                object obj = ResourceManager.GetObject("WatchLater_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbAuto_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbAuto_16x16 {
            get {
                object obj = ResourceManager.GetObject("WbAuto_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbAuto_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbAuto_32x32 {
            get {
                object obj = ResourceManager.GetObject("WbAuto_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbCloudy_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbCloudy_16x16 {
            get {
                object obj = ResourceManager.GetObject("WbCloudy_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbCloudy_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbCloudy_32x32 {
            get {
                object obj = ResourceManager.GetObject("WbCloudy_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbIncandescent_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbIncandescent_16x16 {
            get {
                object obj = ResourceManager.GetObject("WbIncandescent_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbIncandescent_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbIncandescent_32x32 {
            get {
                object obj = ResourceManager.GetObject("WbIncandescent_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbIridescent_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbIridescent_16x16 {
            get {
                object obj = ResourceManager.GetObject("WbIridescent_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbIridescent_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbIridescent_32x32 {
            get {
                object obj = ResourceManager.GetObject("WbIridescent_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbSunny_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbSunny_16x16 {
            get {
                object obj = ResourceManager.GetObject("WbSunny_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado WbSunny_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap WbSunny_32x32 {
            get {
                object obj = ResourceManager.GetObject("WbSunny_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Wc_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Wc_16x16 {
            get {
                object obj = ResourceManager.GetObject("Wc_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Wc_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Wc_32x32 {
            get {
                object obj = ResourceManager.GetObject("Wc_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Web_16x16 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Web_16x16 {
            get {
                object obj = ResourceManager.GetObject("Web_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Retorna o Bitmap armazenado em cache do recurso chamado Web_32x32 semelhante a (Icon).
        /// </summary>
        public static System.Drawing.Bitmap Web_32x32 {
            get {
                object obj = ResourceManager.GetObject("Web_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
