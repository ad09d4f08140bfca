/*
 * Implements an in-memory byte stream in two layers. C_Memory_stream objects are built by New,
 * New_owned or New_nofields, and init_class_C_Memory_stream adds a NONE placeholder and a dummy
 * write target. Methods_C_Memory_stream_contig performs the stream operations on a
 * C_Memory_stream_contig's F_Memory buffer, tracking F_current_position and F_current_size. Writes
 * grow F_Memory and push the size forward, while reads copy from the position and stop at the
 * size. Most operations share the global AL4_system.Recursion_counter guard, and
 * Noneclass_C_Memory_stream supplies do-nothing versions for the placeholder objects.
 */
using System;

namespace EvviTor
{
    using AL4;

    /// <summary>
    /// Memory stream.
    /// </summary>
    public class C_Memory_stream : C_Stream
    {
        public static int First_localize_item_C_Memory_stream;

        /// <summary>
        /// Norobj pro třídu C_Memory_stream.
        /// </summary>
        public static C_Memory_stream NoneObj_C_Memory_stream;

        /// <summary>
        /// Dummy for setting read-only attr.
        /// </summary>
        public static C_Memory_stream DummyObj_C_Memory_stream;

        /// <summary>
        /// Obsah streamu.
        /// </summary>
        public DynAObjHard F_frag;

        /// <summary>
        /// Pozice v streamu.
        /// </summary>
        public long F_curr;

        /// <summary>
        /// Délka streamu (příp.)
        /// </summary>
        public long F_capacity;

        /// <summary>
        /// Nastaveno, když se má přizpůsobit přidělení paměti velikosti uložených
        /// dat.
        /// </summary>
        public bool F_Auto_capacity;

        /// <summary>
        /// Copy of string variable C_Memory_stream.DATA.
        /// </summary>
        public static FixAStr DATA;

        /// <summary>
        /// W. make it visible.
        /// </summary>
        public new C_Memory_stream Write
        {
            get
            {
                // The cast holds for objects from the factories, whose write is the object itself.
                // On the NONE object, write is the dummy object, so assignments made through Write
                // land on the dummy.
                return (C_Memory_stream)write;
            }

            set
            {
                write = value;
            }
        }

        /// <summary>
        /// Vytvoří nový objekt třídy C_Memory_stream.
        /// </summary>
        /// <returns>A reference to the object generated.</returns>
        public static Ref_obj New()
        {
            C_Memory_stream Result = new C_Memory_stream();
            // Both a hard and a weak Ref_obj are created. The methods object is bound through the
            // weak link's Obj, and the caller receives the hard link.
            Result.hard_link = new Ref_obj(Result, IS_HARD);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            // Write points back at the object itself, so changes made through Write alter this
            // instance.
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;

            // Simple fields are set before F_frag is created; New_nofields skips both steps.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        /// <summary>
        /// Inicializuje jednoduché položky pro třídu C_Memory_stream.
        /// </summary>
        public static void Do_init_fields_simple(C_Memory_stream Result)
        {
            Result.F_is_closed_stream = false;
            Result.F_Encoding = 0;
            Result.F_Disable_auto_detect = false;
            Result.F_line_buf = "";
            // The line buffer size and the initial capacity both start at 4096, and automatic
            // capacity is on.
            Result.F_size_line_buf = 4096;
            Result.F_curr = 0;
            Result.F_capacity = 4096;
            Result.F_Auto_capacity = true;
        }

        /// <summary>
        /// Inicializuje komplikované položky pro třídu C_Memory_stream.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Memory_stream Result)
        {
            // F_frag starts as a DynAObjHard built with the NONE C_Memory_stream_contig's hard
            // link rather than with a null reference.
            Result.F_frag = new DynAObjHard(C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link);
        }

        /// <summary>
        /// Creates a new object of C_Memory_stream without any fields.
        /// </summary>
        /// <returns>A reference to the generated class.</returns>
        public static Ref_obj New_nofields()
        {
            C_Memory_stream Result = new C_Memory_stream();
            // Unlike New, the hard link is created as IS_HARD_EXTERNAL and no field initializer
            // runs, so F_frag is left at its default.
            Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        /// <summary>
        /// Vytvoří nový objekt třídy C_Memory_stream, který je vlastněn jiným objektem.
        /// </summary>
        /// <param name="owner">Odkaz na objekt, kterým je nový objekt vlastněn.</param>
        /// <returns>Odkaz na vytvořený objekt.</returns>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            // The object is fully initialized by New before ownership is given to owner.
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        /// <summary>
        /// Inicializuje třídu C_Memory_stream.
        /// </summary>
        public static void init_class_C_Memory_stream()
        {
            // The NONE object gets a hard-link count of -1 and the Is_NONE_object flag.
            NoneObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
            NoneObj_C_Memory_stream.hard_link.Count = -1;
            NoneObj_C_Memory_stream.Is_NONE_object = true;
            DummyObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
            // Writes made through Write on the NONE object go to this separate dummy object,
            // leaving the NONE object unchanged.
            NoneObj_C_Memory_stream.write = DummyObj_C_Memory_stream;
            // Both placeholders receive Noneclass_C_Memory_stream as DO, replacing the methods
            // object set by the constructor, so their operations do nothing.
            NoneObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(NoneObj_C_Memory_stream);
            DummyObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(DummyObj_C_Memory_stream);
        }

        public override AL4_object NONE_base_obj()
        {
            // The base-class placeholder is C_Stream's NONE object, while NONE_obj_instance below
            // returns this class's own.
            return C_Stream.NoneObj_C_Stream;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Memory_stream.hard_link;
        }

        /// <summary>
        /// Metody třídy C_Memory_stream.
        /// </summary>
        public Methods_C_Memory_stream Do
        {
            // The cast also succeeds for the NONE and dummy objects, because
            // Noneclass_C_Memory_stream derives from Methods_C_Memory_stream.
            get { return (Methods_C_Memory_stream)DO; }
        }

        /// <summary>
        /// Constructor for C_Memory_stream.
        /// </summary>
        public C_Memory_stream()
          : base()
        {
            // Each instance starts with its own methods object; init_class_C_Memory_stream later
            // replaces it on the two placeholders.
            DO = new Methods_C_Memory_stream(this);
        }

        /// <summary>
        /// Class constructor for C_Memory_stream.
        /// </summary>
        static C_Memory_stream()
        {
            First_localize_item_C_Memory_stream = 0;
            DATA = new FixAStr(new string[] { "" });
        }
    }

    /// <summary>
    /// Methods used by the NONE and dummy objects. Size and position return the NONE long value and
    /// M_Closed reports false. Loads, reads and saves report false or 0, and every other operation
    /// returns without doing anything.
    /// </summary>
    public class Noneclass_C_Memory_stream : Methods_C_Memory_stream
    {
        public Noneclass_C_Memory_stream (C_Memory_stream obj_this) : base(obj_this) { }

        public override void Erase ()
        {
        }

        public override Ref_obj M_Size ()
        {
            return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }

        public override Ref_obj M_Position ()
        {
            return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }

        public override void M_Set_pos (Ref_obj X_New, byte X_Disp)
        {
        }

        public override void M_Close ()
        {
        }

        public override bool M_Closed ()
        {
            return false;
        }

        public override bool M_Load_bytes (ArrayByte X_Dest, long X_Count)
        {
            return false;
        }

        public override long M_Read_bytes (ArrayByte X_Dest)
        {
            return 0;
        }

        public override byte M_Read_byte ()
        {
            return 0;
        }

        public override long M_Save_bytes (ArrayByte X_Source)
        {
            return 0;
        }

        public override void M_Write_byte (byte X_B)
        {
        }

        public override void M_Copy_part_of_stream (Ref_obj X_Source, Ref_obj X_Len)
        {
        }

    } // end of class Noneclass_C_Memory_stream
    
    /// <summary>
    /// Instance the library class C_Memory_stream_contig.
    /// </summary>

    public class Methods_C_Memory_stream_contig : Methods_C_Stream
    {
        /// <summary>
        /// Falls back to the NONE contiguous stream when no object is bound, instead of returning
        /// null.
        /// </summary>
        public C_Memory_stream_contig THIS
        {
            get
            {
                if (This_obj == null)
                {
                    return C_Memory_stream_contig.NoneObj_C_Memory_stream_contig;
                }
                return (C_Memory_stream_contig)This_obj;
            }
        }

        public Methods_C_Memory_stream_contig (C_Memory_stream_contig obj_this)
        {
            This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unset, so THIS resolves to the NONE contiguous stream until an object is
        /// assigned.
        /// </summary>
        public Methods_C_Memory_stream_contig ()
        {
        }

        public override Ref_obj M_Size ()
        {
            // The depth check runs before the counter is incremented and outside the try. A throw
            // here therefore leaves the counter unchanged and is handled by the caller's catch.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            // F_current_size is converted to a long object and assigned into Result by hard
            // reference, and Ref_dec_hard is called on Result before it is returned. M_Position
            // follows the same steps with F_current_position.
            Ref_obj Result = C_Long_int.St_long.New();
            try
            {
                AL4_object.Object_assign_hard (ref Result, C_Long_int.M_To_long_from_int(THIS.F_current_size).Obj);
                Result.Ref_dec_hard ();
                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                // Only the outermost guarded call swallows the exception and returns the NONE
                // long. Nested calls rethrow, so the whole chain unwinds, each level decrementing
                // the counter in its finally.
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return C_Long_int.St_long.NoneObj_St_long.hard_link;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override Ref_obj M_Position ()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            Ref_obj Result = C_Long_int.St_long.New();
            try
            {
                AL4_object.Object_assign_hard (ref Result, C_Long_int.M_To_long_from_int(THIS.F_current_position).Obj);
                Result.Ref_dec_hard ();
                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return C_Long_int.St_long.NoneObj_St_long.hard_link;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        /// <summary>
        /// If X_New is too big, then set the current position to the
        /// end of the stream;
        /// If X_New is < 0, then set the current position to 0.
        /// </summary>

        public override void M_Set_pos (Ref_obj X_New, byte X_Disp)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            Ref_obj Temp_len = C_Long_int.St_long.New();
            try
            {
                // X_Disp 0 sets an absolute position, 1 moves relative to the current position,
                // and 2 counts from F_current_size. Any other value leaves the position unchanged,
                // but it still goes through the clamping below.
                switch (X_Disp)
                {
                    case 0:
                        THIS.Write.F_current_position = C_Long_int.M_To_int(X_New);
                        break;
                    case 1:
                        THIS.Write.F_current_position = THIS.F_current_position + C_Long_int.M_To_int(X_New);
                        break;
                    case 2:
                        AL4_object.Object_assign_hard (ref Temp_len, C_Long_int.M_To_long_from_int(THIS.F_current_size).Obj);
                        Temp_len.Ref_dec_hard ();
                        THIS.Write.F_current_position = C_Long_int.M_To_int(Temp_len) + C_Long_int.M_To_int(X_New);
                        break;
                } // switch

                // A negative result is clamped to 0 and returns at once, skipping the base call.
                // For example, position 30 with X_Disp 1 and X_New -50 gives -20, which is stored
                // as 0.
                if (THIS.F_current_position < 0)
                {
                    THIS.Write.F_current_position = 0;
                    return;
                }

                // Positions at or beyond the end are clamped to F_current_size. With size 100,
                // X_Disp 2 and X_New 10 give 110, which is stored as 100.
                if (THIS.F_current_position >= THIS.F_current_size)
                {
                    THIS.Write.F_current_position = THIS.F_current_size;
                }

                // The base implementation receives the original X_New and X_Disp, not the clamped
                // position.
                base.M_Set_pos (X_New, X_Disp);
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                // Temp_len is released on every path that entered the try, including the early
                // return above.
                Temp_len.Discard_struct();
            } // try
        }

        /// <summary>
        /// Gets the size of the allocated memory stream.
        /// Caution! Not a stream size;
        /// use C_Memory_stream.M_Size for this purpose.
        /// </summary>

        public virtual long M_Capacity ()
        {
            long Result = 0;
            // F_Memory.Count is the allocated length, which can differ from F_current_size.
            Result = THIS.F_Memory.Count;
            return Result;
        }

        /// <summary>
        /// Allocates memory for the stream.
        /// </summary>

        public virtual void M_Set_capacity (long X_Value)
        {
            // Capacity only grows: a value at or below F_Memory.Count does nothing.
            if (X_Value > THIS.F_Memory.Count)
            {
                C_System_functions.M_Allocate_bytes(THIS.F_Memory, X_Value);
            }
        }

        /// <summary>
        /// Allocates more memory for the stream with at least the X_Value bytes.
        /// </summary>

        public virtual void M_Allocate (long X_Value)
        {
            // No recursion guard wraps this method; the finally only releases Temp_len.
            Ref_obj Temp_len = C_Long_int.St_long.New();
            try
            {
                AL4_object.Object_assign_hard (ref Temp_len, C_Long_int.M_To_long_from_int(THIS.F_current_size).Obj);
                Temp_len.Ref_dec_hard ();
                // Unlike M_Set_capacity, this compares X_Value with F_current_size rather than
                // F_Memory.Count, and when it allocates it also sets F_current_size to X_Value.
                // For example, size 10 and X_Value 64 give a 64-byte buffer and size 64, while
                // X_Value 5 changes nothing.
                if (X_Value < C_Long_int.M_To_int(Temp_len))
                {
                    return;
                }

                THIS.F_Memory.Allocate ((int)X_Value);
                THIS.Write.F_current_size = X_Value;
            }
            finally
            {
                Temp_len.Discard_struct();
            } // try
        }

        public override void M_Close ()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            try
            {
                // The stream is emptied and rewound rather than marked closed, so M_Closed below
                // keeps reporting false.
                THIS.F_Memory.Clear ();
                THIS.Write.F_current_size = 0;
                THIS.Write.F_current_position = 0;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override bool M_Closed ()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool Result = false;
            try
            {
                // Every path that returns gives false, even after M_Close.
                Result = false;
                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override bool M_Load_bytes (ArrayByte X_Dest, long X_Count)
        {
            // Temporaries created by FixAByte.new_FixAByte are registered in this list and
            // released in the finally block.
            System.Collections.Generic.List<ArrayAny> __list_temps = ArrayAny.allocate_list_temps();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool Result = false;
            long Len = 0;
            try
            {
                // Len is X_Count reduced to the bytes left before F_current_size. For example,
                // size 10, position 8 and X_Count 5 give Len 2.
                Len = X_Count;
                if (THIS.F_current_position + X_Count >= THIS.F_current_size)
                {
                    Len = THIS.F_current_size - THIS.F_current_position;
                }

                // X_Dest is cleared when nothing is left to read, or when it is longer than Len,
                // before M_Allocate_bytes sizes it for Len bytes.
                if ((Len <= 0) || (X_Dest.Count > Len))
                {
                    X_Dest.Clear ();
                }

                C_System_functions.M_Allocate_bytes(X_Dest, Len);
                // The read goes through a view over all of X_Dest, and success means the count
                // read equals X_Count, not Len. In the example above, 2 bytes are copied and the
                // result is still false.
                Result = (THIS.Do.M_Read_bytes (FixAByte.new_FixAByte (__list_temps, (ArrayByte)X_Dest, 0, X_Dest.Count - 1)) == X_Count);

                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                ArrayAny.release_temp_lists(__list_temps);
            } // try
        }

        public override long M_Read_bytes (ArrayByte X_Dest)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            long Result = 0;
            long Len = 0;
            try
            {
                // Len is the destination length cut to the bytes between the position and
                // F_current_size. When the position is at the end of the data, nothing is copied
                // and 0 is returned.
                Len = X_Dest.Count;
                if (Len > THIS.F_current_size - THIS.F_current_position)
                {
                    Len = THIS.F_current_size - THIS.F_current_position;
                }

                for (long i = 0; i < Len; ++i)
                {
                    // Each byte decrements the shared activity counter, and check_long_operation
                    // is called whenever it drops below zero.
                    if ((--AL4_system.global_activity_counter) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    X_Dest.set_byte ((int)i, THIS.F_Memory.get_byte ((int)THIS.F_current_position));
                    // The position advances after every byte, so it always points just past the
                    // last byte copied.
                    THIS.Write.F_current_position = THIS.F_current_position + 1;
                } // end for

                Result = Len;
                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override byte M_Read_byte ()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            byte Result = 0;
            try
            {
                // Unlike M_Read_bytes, this does not compare the position with F_current_size. The
                // byte is taken from F_Memory at the current index, and the position then advances
                // by one.
                Result = THIS.F_Memory.get_byte ((int)THIS.F_current_position);
                THIS.Write.F_current_position = THIS.F_current_position + 1;

                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override long M_Save_bytes (ArrayByte X_Source)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            long Result = 0;
            long i = 0;
            try
            {
                // The buffer is grown before copying so that every target index exists. For
                // example, position 3 with 4 source bytes needs at least 7 bytes.
                if (THIS.F_current_position + X_Source.Count > THIS.F_Memory.Count)
                {
                    C_System_functions.M_Allocate_bytes(THIS.F_Memory, THIS.F_current_position + X_Source.Count);
                }

                for (i = 0; i < X_Source.Count; ++i)
                {
                    if ((--AL4_system.global_activity_counter) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    THIS.Write.F_Memory.set_byte ((int)THIS.F_current_position, X_Source.get_byte ((int)i));
                    THIS.Write.F_current_position = THIS.F_current_position + 1;
                    Result = Result + 1;
                } // end for

                // Size only grows. Writing 4 bytes at position 3 of a 5-byte stream ends at
                // position 7 and size 7, while writing 1 byte at position 0 leaves the size at 5.
                if (THIS.F_current_position > THIS.F_current_size)
                {
                    THIS.Write.F_current_size = THIS.F_current_position;
                }

                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            } // try
        }

        public override void M_Write_byte (byte X_B)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            DynAByte Temp_bytes = new DynAByte();
            // Byte_view starts as an empty FixAByte so the finally block can clear it on every
            // path; it is disposed before being replaced.
            FixAByte Byte_view = new FixAByte(0);
            try
            {
                // At or within the end of the data, the byte goes through M_Save_bytes as a
                // one-byte view (indexes 0 to 0) of Temp_bytes. That call grows F_Memory if needed
                // and updates the size.
                if (THIS.F_current_position <= THIS.F_current_size)
                {
                    Temp_bytes.Add(X_B);
                    Byte_view.Dispose();
                    Byte_view = new FixAByte(Temp_bytes, 0, 0);
                    THIS.Do.M_Save_bytes (Byte_view);
                }
                else
                {
                    // Here the position is past F_current_size, so the size becomes position + 1.
                    // The byte is stored directly, without the buffer growth that M_Save_bytes
                    // performs.
                    if (THIS.F_current_position > THIS.F_current_size)
                    {
                        THIS.Write.F_current_size = THIS.F_current_position + 1;
                    }

                    THIS.Write.F_Memory.set_byte ((int)THIS.F_current_position, X_B);
                    THIS.Write.F_current_position = THIS.F_current_position + 1;
                } // if
            }
            catch (System.OutOfMemoryException e)
            {
                // OutOfMemoryException is handled like the recursion exception: it is reported,
                // rethrown when nested, and swallowed at the outermost call.
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            catch (TooDeepRecursionException e2)
            {
                AL4_system.Any_exception(e2);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                Temp_bytes.Clear();
                Byte_view.Clear();
            } // try
        }

        public override void M_Copy_part_of_stream (Ref_obj X_Source, Ref_obj X_Len)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            long Result = 0;
            FixAByte Memory_view = new FixAByte(0);
            try
            {
                // Lengths below 1 copy nothing.
                if (C_Long_int.M_To_int(X_Len) < 1)
                {
                    return;
                }

                if (THIS.F_current_position + C_Long_int.M_To_int(X_Len) > THIS.F_Memory.Count)
                {
                    C_System_functions.M_Allocate_bytes(THIS.F_Memory, THIS.F_current_position + C_Long_int.M_To_int(X_Len));
                }

                Memory_view.Dispose();
                // The view covers F_Memory from the position to position + X_Len - 1. The source's
                // M_Read_bytes therefore writes straight into this buffer and stops at the
                // source's own remaining data.
                Memory_view = new FixAByte(THIS.F_Memory, (int)THIS.F_current_position, (int)(THIS.F_current_position + C_Long_int.M_To_int(X_Len) - 1));
                Result = ((C_Stream)X_Source.Obj).Do.M_Read_bytes (Memory_view);
                // Position and size advance by the bytes actually read. For example, position 4
                // and X_Len 10 with 6 bytes left in the source give position 10, and the size
                // becomes 10 if it was smaller.
                THIS.Write.F_current_position = THIS.F_current_position + Result;
                if (THIS.F_current_position > THIS.F_current_size)
                {
                    THIS.Write.F_current_size = THIS.F_current_position;
                }
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                Memory_view.Clear();
            } // try
        }

        public override string M_Get_line ()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            string Result = "";
            long i = 0;
            Ref_obj Temp_curr = C_Long_int.St_long.New();
            byte E = 0;
            Ref_obj Temp_len = C_Long_int.St_long.New();
            Ref_obj Temp_len2 = C_Long_int.St_long.New();
            long b_eol = 0;
            long k = 0;
            Ref_obj Temp_wlen = C_Long_int.St_long.New();
            bool j_c_r = false;
            FixAByte Ascii_line = new FixAByte(0);
            FixAByte Utf8_line = new FixAByte(0);
            FixAByte Utf7_line = new FixAByte(0);
            try
            {
                AL4_object.Object_assign_hard (ref Temp_curr, C_Long_int.M_To_long_from_int(THIS.F_current_position).Obj);
                Temp_curr.Ref_dec_hard ();
                // i marks where the line starts. E keeps the encoding as it was before any
                // detection.
                i = C_Long_int.M_To_int(Temp_curr);
                E = THIS.F_Encoding;
                // Detection runs only at the very start of the stream and only while the encoding
                // is 0. It may change F_Encoding, and the position is read again below before
                // scanning.
                if ((i == 0) && (E == 0))
                {
                    THIS.Do.M_Detect_encoding ();
                }

                // For encodings 4, 3, 7 and 6, the position is returned to i and F_Encoding is set
                // back to E. The line is then read by the base implementation.
                if (AL4_system.ArrayContains(new byte[]{4, 3, 7, 6}, THIS.F_Encoding))
                {
                    AL4_object.Object_assign_hard (ref Temp_len, C_Long_int.M_To_long_from_int(i).Obj);
                    Temp_len.Ref_dec_hard ();
                    THIS.Do.M_Set_pos (Temp_len, C_Stream.E_disp.Beginning);
                    THIS.Write.F_Encoding = E;
                    Result = base.M_Get_line ();
                    return Result;
                }

                AL4_object.Object_assign_hard (ref Temp_len2, C_Long_int.M_To_long_from_int(THIS.F_current_position).Obj);
                Temp_len2.Ref_dec_hard ();
                i = C_Long_int.M_To_int(Temp_len2);
                b_eol = -1;
                // The scan for a terminator is bounded by F_Memory.Count, the allocated length,
                // not by F_current_size.
                for (k = i; (k < THIS.F_Memory.Count) && (b_eol < 0); ++k)
                {
                    if ((--AL4_system.global_activity_counter) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    switch (THIS.F_Memory.get_byte ((int)k))
                    {
                        // LF ends the line at k. CR followed by LF ends it at the LF, and a lone
                        // CR ends it at the CR.
                        case 0x0a:          // '\n'
                            b_eol = k;
                            break;
                        case 13:
                        	if ((k + 1 < THIS.F_Memory.Count) && (THIS.F_Memory.get_byte ((int)(k + 1)) == 10))
                        	{
                        	    b_eol = k + 1;
                        	} 
                        	else {
                        	    b_eol = k;
                        	}
                            break;
                    }// end of switch
                } // end for

                // With no terminator, the line runs to F_current_size.
                if (b_eol < 0)
                {
                    AL4_object.Object_assign_hard (ref Temp_len, C_Long_int.M_To_long_from_int(THIS.F_current_size).Obj);
                    Temp_len.Ref_dec_hard ();
                    b_eol = C_Long_int.M_To_int(Temp_len);
                }

                // j_c_r records a CRLF pair, so that after the position is set past the LF, the CR
                // can be dropped from the text.
                j_c_r = (b_eol > 0) && (THIS.F_Memory.get_byte ((int)(b_eol - 1)) == 0x0d);
                if (AL4_system.Safe_rest((long)b_eol, 1) > 0)
                {
                    b_eol = b_eol + AL4_system.Safe_rest((long)b_eol, 1);
                }

                AL4_object.Object_assign_hard (ref Temp_wlen, C_Long_int.M_To_long_from_int(b_eol + 1).Obj);
                Temp_wlen.Ref_dec_hard ();
                // The next read starts just after the terminator; M_Set_pos clamps this to
                // F_current_size when there was none.
                THIS.Do.M_Set_pos (Temp_wlen, C_Stream.E_disp.Beginning);
                if (j_c_r)
                {
                    b_eol = b_eol - 1;
                }

                // An empty line returns the empty Result. For example, a lone LF at position i
                // leaves b_eol equal to i.
                if (b_eol <= i)
                {
                    return Result;
                }

                // Result is first filled with one space per byte. For encodings other than 0, 1, 2
                // and 5, this space string is what is returned.
                Result = C_String_functions.M_Repeat(" ", b_eol - i);
                // b_eol becomes the inclusive end index of the text. For the bytes a, b, CR, LF at
                // i = 0, the LF at 3 sets the position to 4. Dropping the CR gives b_eol 2, then
                // 1, so bytes 0 to 1 decode to "ab".
                b_eol = b_eol - 1;
                switch (THIS.F_Encoding)
                {
                    case 0x00:
                    case 0x01:
                        Ascii_line.Dispose();
                        Ascii_line = new FixAByte(THIS.F_Memory, (int)i, (int)b_eol);
                        Result = C_String_functions.M_Bytes_to_ascii(Ascii_line);
                        break;
                    case 0x02:
                        Utf8_line.Dispose();
                        Utf8_line = new FixAByte(THIS.F_Memory, (int)i, (int)b_eol);
                        Result = C_String_functions.M_Bytes_to_utf8(Utf8_line);
                        break;
                    case 0x05:
                        Utf7_line.Dispose();
                        Utf7_line = new FixAByte(THIS.F_Memory, (int)i, (int)b_eol);
                        Result = C_String_functions.M_Bytes_to_utf7(Utf7_line);
                        break;
                } // switch
                return Result;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return "";
            }
            finally
            {
                AL4_system.Recursion_counter--;
                Temp_curr.Discard_struct();
                Temp_len.Discard_struct();
                Temp_len2.Discard_struct();
                Temp_wlen.Discard_struct();
                Ascii_line.Clear();
                Utf8_line.Clear();
                Utf7_line.Clear();
            } // try
        }

        public override void DESTRUCT ()
        {
            try
            {
            }
            finally
            {
                // F_Memory is cleared before the base DESTRUCT runs.
                THIS.F_Memory.Clear();
                base.DESTRUCT ();
            } // try
        }

    } // end of class Methods_C_Memory_stream_contig
} // end of namespace EvviTor
